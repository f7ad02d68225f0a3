// The objects of the two scenes, built as Unity would load them: only the names and components that
// the scripts look up, with the values that the inspector would hold. Art is a blank placeholder: a
// Sprite with a name.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Engine.Step calls this after destroying every object that is not kept, and an unknown scene
    /// name builds nothing.
    /// </summary>
    public static void Load(string scene)
    {
        if (scene == "Comienzo") Comienzo();
        if (scene == "juego") Juego();
    }

    static void Comienzo()
    {
        Make("SaveSystemSetup", typeof(SaveSystemSetup));
        Make("Main Camera", typeof(AudioSource)).GetComponent<AudioSource>().Play();
        Make("Principal", typeof(Canvas));
        Make("Info", typeof(Canvas)).GetComponent<Canvas>().enabled = false;
        Make("nube2", typeof(Animator));
        Make("Menu", typeof(menu), typeof(musicaOff), typeof(anima_nubes), typeof(RotationController));
    }

    static void Juego()
    {
        Make("SaveSystemSetup", typeof(SaveSystemSetup));
        // The values are set here, inside the same Step that loads the scene, so they are already
        // in place when these scripts get Awake and Start later in that frame.
        var variables = Make("GameVariables", typeof(GVObjetos), typeof(funciones), typeof(personaje_mov), typeof(countdown)).GetComponent<GVObjetos>();
        variables.timeLeft = 30f;
        variables.VelocidadSubeTrasnivelf = 0.05f;
        variables.Nivel = 1;
        // Fondo1 to Fondo10 are bare objects whose transforms are all the scripts use.
        for (int i = 1; i <= 10; i++) Make("Fondo" + i);
        Many("gameOver CamvasTiempoObjeto CanvasBotones", typeof(Canvas));
        // These four canvases start hidden, while the three on the line above start shown.
        foreach (var hidden in Many("CanvasLevel CanvasPause CanvasConseguido bestscoreimg", typeof(Canvas))) hidden.GetComponent<Canvas>().enabled = false;
        // Many returns the objects in the order they were named, so only fondoMusical starts
        // playing.
        Many("fondoMusical GameOver VidaMenos Alsaco finalJuego bestscore", typeof(AudioSource))[0].GetComponent<AudioSource>().Play();
        Make("Score", typeof(Text), typeof(Animator), typeof(AudioSource)).GetComponent<Text>().text = "SCORE: 0";
        Make("Level", typeof(Text), typeof(Animator));
        Many("LevelMuestra PUNTOS levelText SCRORE Minutos Scorefinal", typeof(Text));
        for (int i = 1; i <= 10; i++) Make("vida0" + i, typeof(Image));
        Many("Character Bomba TiempoAnimacion corazonCogido AnimaI animC animD", typeof(Animator));
        string[] lanes = { "I", "C", "D" };
        for (int lane = 0; lane < 3; lane++)
        {
            // Lane tops sit at y = 5 and x = 2·lane − 2, giving −2, 0 and 2 for I, C and D.
            var top = Make("Punto" + lanes[lane]).transform;
            top.position = new Vector3(2 * lane - 2, 5, 0);
            var falling = Make("Objeto" + lanes[lane], typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(BoxCollider2D));
            // Sprite names carry the kind before a comma, which is how the tests split a name such
            // as "food,1" into its kind.
            falling.GetComponent<SpriteRenderer>().sprite = new Sprite { name = "food," + lane };
            falling.transform.position = top.position;
            Make("Suelo" + lanes[lane], typeof(suelo));
        }
        for (int i = 0; i <= 20; i++)
        {
            // Traced for i from 0 to 20: 7 is corazon, 12 is poder and 16 is reloj, 3, 8, 13 and
            // 18 are veneno, and every other i is "food," followed by i.
            string kind = i == 7 ? "corazon" : i == 12 ? "poder" : i == 16 ? "reloj" : i % 5 == 3 ? "veneno" : "food," + i;
            Make("obj" + i, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = new Sprite { name = kind };
        }
        // Only obj0 gets a collider, 0.8 by 0.8, and a spawned object is expected to carry the
        // same size.
        GameObject.Find("obj0").AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        Make("Bolsa", typeof(Animator), typeof(Cesta));
        // Only Character_center starts visible; the other two side sprites are disabled.
        foreach (var side in Many("Character_dch Character_center Character_izq", typeof(SpriteRenderer))) side.GetComponent<SpriteRenderer>().enabled = side.name == "Character_center";
        GameObject.Find("Character_izq").AddComponent<Animation>();
        Make("BotonI", typeof(Onclick0));
        Make("BotonC", typeof(Onclick1));
        Make("BotonD", typeof(Onclick2));
        Make("BotonLeft", typeof(left));
        Make("BotonPause", typeof(PAUSE));
        // Both end buttons carry the same comenzar_nuevo script.
        Many("COMENZAR MENU", typeof(comenzar_nuevo));
        Make("BotonLanza", typeof(LanzaObjetos));
    }

    static GameObject Make(string name, params Type[] components)
    {
        var created = new GameObject(name);
        foreach (var type in components) created.AddComponent(type);
        return created;
    }

    /// <summary>
    /// Splits on single spaces and gives every object all the listed components.
    /// </summary>
    static GameObject[] Many(string names, params Type[] components) => names.Split(' ').Select(name => Make(name, components)).ToArray();
}
