/*
 * Drives the Comienzo menu scene with clicks, axis input and frame steps, then checks canvases,
 * audio mute, stored settings, the active scene and the menu's rotation. Each test opens the scene
 * before acting on it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void InfoBackAndPlay()
    {
        Open("Comienzo");
        Assert.Equal("Menunube", Get<Animator>("nube2").played);
        Click("Menu", "MasInfo");
        Assert.True(Get<Canvas>("Info").enabled);
        Assert.False(Get<Canvas>("Principal").enabled);
        Click("Menu", "volver");
        Assert.False(Get<Canvas>("Info").enabled);
        Assert.True(Get<Canvas>("Principal").enabled);
        Click("Menu", "Comenzar");
        Assert.Equal("juego", SceneManager.GetActiveScene().name);
        // Moving from the menu to juego must leave a GameVariables object in place.
        Assert.NotNull(GameObject.Find("GameVariables"));
    }

    [Fact]
    public void MusicButtonMutesAndTheMenuStartsAsStored()
    {
        Open("Comienzo");
        Click("Menu", "musicaoff");
        Assert.True(Get<AudioSource>("Main Camera").mute);
        Assert.Equal(1, SaveSystem.GetInt("MusicaON"));
        // After the reload and one stepped frame, the new scene must read MusicaON back and start
        // muted.
        SceneManager.LoadScene("Comienzo");
        Engine.Step(Program.Frame);
        Assert.True(Get<AudioSource>("Main Camera").mute);
        Click("Menu", "musicaoff");
        Assert.False(Get<AudioSource>("Main Camera").mute);
        Assert.Equal(0, SaveSystem.GetInt("MusicaON"));
    }

    [Fact]
    public void HeldAxisTurnsTheMenu()
    {
        Open("Comienzo");
        Engine.Axes["Horizontal"] = 0.5f;
        Engine.Step(Program.Frame);
        Engine.Step(Program.Frame);
        // Two held frames at 0.5 must total 1 degree, and the frame stepped after the axis is
        // removed must add no further turn.
        Engine.Axes.Remove("Horizontal");
        Engine.Step(Program.Frame);
        Assert.Equal(1f, GameObject.Find("Menu").transform.eulerAngles.y);
    }
}
