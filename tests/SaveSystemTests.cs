/*
 * Sets values through SaveSystem, quits so they are written to Profile.bin, then reads that file
 * back and checks the stored strings and typed reads.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveSystemTests : GameTest
{
    [Fact]
    public void ValuesSetReachTheFileOnQuit()
    {
        Open("Comienzo");
        SaveSystem.SetInt("BestScore", 230);
        SaveSystem.SetFloat("MusicaON", 1);
        SaveSystem.SetFloat("Volumen", 2.7f);
        Application.Quit();
        DataState saved = SerializatorBinary.LoadBinary(Path.Combine(Application.persistentDataPath, "Profile.bin"));
        Assert.Contains(saved.items, item => item.key == "BestScore" && item.value == "230");
        Assert.Contains(saved.items, item => item.key == "MusicaON" && item.value == "1");
        // Each key keeps exactly one entry in the file.
        Assert.Single(saved.items, item => item.key == "MusicaON");
        Assert.Equal(1, SaveSystem.GetInt("MusicaON"));
        // 2.7 read as an int gives 2, so the fraction is dropped rather than rounded; unknown keys
        // read as 0.
        Assert.Equal(2, SaveSystem.GetInt("Volumen"));
        Assert.Equal(0, SaveSystem.GetInt("Nada"));
    }
}
