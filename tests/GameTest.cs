using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is global state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host example's scenes as the host does: one frame of 0.02 s after each press or hit.
/// </summary>
public abstract class GameTest
{
    static GameTest()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory("catch-game-").FullName;
        SaveSystem.Initialize("Profile.bin");
        Engine.SceneLoader = Scenes.Load;
    }

    protected static GVObjetos Variables => Get<GVObjetos>("GameVariables");

    protected static readonly string[] Sources = { "GameOver", "VidaMenos", "Alsaco", "fondoMusical", "finalJuego", "Score" };

    protected static void Open(string scene, int musica = 0, int best = 0)
    {
        SaveSystem.SetFloat("MusicaON", musica);
        SaveSystem.SetInt("BestScore", best);
        SceneManager.LoadScene(scene);
        Engine.Step(Program.Frame);
    }

    protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static void Click(string button, string method, string arg = null)
    {
        GameObject.Find(button).SendMessage(method, arg);
        Engine.Step(Program.Frame);
    }

    protected static void Wait(float seconds) => Program.Wait(seconds);

    protected static void Land(GameObject falling, string target)
    {
        GameObject.Find(target).SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = falling });
        Engine.Step(Program.Frame);
    }

    // A falling object of that kind, caught in the bag.
    protected static void Catch(string kind)
    {
        var falling = new GameObject("falling");
        falling.AddComponent<SpriteRenderer>().sprite = new Sprite { name = kind };
        falling.AddComponent<Rigidbody2D>();
        Land(falling, "Bolsa");
    }
}
