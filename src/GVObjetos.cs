/*
 * Holds the shared state of a round and spawns the falling items. Awake restores the time scale,
 * hides every background but Fondo1 and applies the saved music setting; Start loads the best
 * score and hides the game-over and power-timer canvases. Update counts the wait timers down every
 * frame and, once the power timer is below zero, resets the character's animator speed and hides
 * the timer canvas. Creanuevo, called by suelo on each ground hit, copies a random objN template
 * into a new falling object at one of three spawn points, and redraws when a clock, power or heart
 * is not yet allowed.
 */
using UnityEngine;
public class GVObjetos : MonoBehaviour
{
    public float timeLeft;
    public float VelocidadSubeTrasnivelf;
    /// <summary>
    /// Gates spawning in Creanuevo: clocks need 3 or more, hearts 2 or more.
    /// </summary>
    public int Nivel  = 0;
    public int Puntos = 0;
    public int BestScore = 0;
    public int hayScore  = 0;
   public GameObject objToSpawn;
    /// <summary>
    /// Copied into each spawned item's Rigidbody2D.gravityScale.
    /// </summary>
    public float velocidad = 0.3F;
    public int vidas = 3;
    /// <summary>
    /// Highest objN index Creanuevo can draw.
    /// </summary>
    public int objetos = 20;
    public string quesoy = "disco";
    public int Nnivelestotal = 10;

    // Variables de estrategia de Objetos
    public float tiempoesperaReloj = 0;
    /// <summary>
    /// Countdowns in seconds, lowered only by Update; while one is above zero, Creanuevo refuses
    /// the matching item.
    /// </summary>
    public float tiempoesperaVida = 0;
    public float tiempoesperaPoder = 0;
    public float tiempoesperaDuraPoder = 0;
    public float tiempoTranscurridoTotal = 0;
    // Variables de estrategia de Objetos

    public int MusicaOFF = 0;


    public float CuantoDebeesperarFuerza = 40.0F;

    // Use this for initialization
    void Start()
    {
        BestScore = SaveSystem.GetInt("BestScore");
        GetComponent<funciones>().SpliteVidas(vidas);
        GameObject.Find("gameOver").GetComponent<Canvas>().enabled = false;
        GameObject.Find("CamvasTiempoObjeto").GetComponent<Canvas>().enabled = false;
    }
    void Awake()
    {
        // Desaparecen los fondos para que no se vean 
        Time.timeScale = 1F;
        string NextFondo;
        // With Nnivelestotal at 10, Fondo2 to Fondo10 are scaled to zero. Each of them must exist,
        // or GetComponent on the null result of Find throws.
        for (int i = 2; i < Nnivelestotal + 1; i++)
        {

            NextFondo = "Fondo" + i;
            GameObject.Find(NextFondo).GetComponent<Transform>().localScale = new Vector3(0, 0, 0);
        }

        MusicaOFF = SaveSystem.GetInt("MusicaON");
        Debug.Log(MusicaOFF);
        // A stored 1 means the player muted the music.
        if (MusicaOFF == 1)
        {
            GetComponent<funciones>().apagada_musica();
        }
    }

    // Update is called once per frame
    void Update()
    {   // control de tiempo
        tiempoTranscurridoTotal += Time.deltaTime;
        tiempoesperaReloj = tiempoesperaReloj - Time.deltaTime;
        tiempoesperaVida = tiempoesperaVida - Time.deltaTime;
        tiempoesperaPoder = tiempoesperaPoder - Time.deltaTime;
        tiempoesperaDuraPoder = tiempoesperaDuraPoder - Time.deltaTime;
        // Runs every frame once the timer is below zero, not just once.
        if (tiempoesperaDuraPoder <0) { GameObject.Find("Character").GetComponent<Animator>().speed = 1.0F; GameObject.Find("CamvasTiempoObjeto").GetComponent<Canvas>().enabled = false; }
    }
    public void Creanuevo(GameObject col)
    {
        GameObject destino;
        // These values come from the GVObjetos on GameVariables, not from this instance's fields.
        float velocidad = GameObject.Find("GameVariables").GetComponent<GVObjetos>().velocidad;
        int objetos = GameObject.Find("GameVariables").GetComponent<GVObjetos>().objetos;
        // Random.Range excludes its upper bound, so this lets objetos itself be drawn: with 20,
        // randomobj runs from 0 to 20.
        objetos++;
        int vidas = GameObject.Find("GameVariables").GetComponent<GVObjetos>().vidas;

        int randomobj = Random.Range(0, objetos);

        // At 10 lives, obj7 is swapped for obj5.
        if (randomobj == 7 && vidas == 10) randomobj = 5;

        string valor = "obj" + randomobj;
        GameObject objCopy = GameObject.Find(valor);

        // para que estén mas distribuidos los espacios
        int randomplace = Random.Range(0, 3);
        // PuntoI is the default. randomplace 0, 1 or 2 picks PuntoI, PuntoC or PuntoD with equal
        // chance.
        destino = GameObject.Find("PuntoI");
        if (randomplace == 0) destino = GameObject.Find("PuntoI");
        if (randomplace == 1) destino = GameObject.Find("PuntoC");
        if (randomplace == 2) destino = GameObject.Find("PuntoD");

        // A template named Suelo spawns nothing.
        if (objCopy.name != "Suelo")
        {
            /*asi lo hacemos con el objeto para que solo exista el padre*/

            objToSpawn = new GameObject(objCopy.name);
            objToSpawn.AddComponent<SpriteRenderer>();
            objToSpawn.AddComponent<Rigidbody2D>();
            objToSpawn.AddComponent<BoxCollider2D>();

            objToSpawn.GetComponent<SpriteRenderer>().sprite = objCopy.GetComponent<SpriteRenderer>().sprite;

            objToSpawn.GetComponent<SpriteRenderer>().sortingLayerName = "delante";

            objToSpawn.GetComponent<Rigidbody2D>().gravityScale = velocidad;
            objToSpawn.GetComponent<Transform>().position = destino.GetComponent<Transform>().position;
            // Every item gets obj0's collider size, whatever its sprite.
            objToSpawn.GetComponent<BoxCollider2D>().size = GameObject.Find("obj0").GetComponent<BoxCollider2D>().size;

            string Spritename = objToSpawn.GetComponent<SpriteRenderer>().sprite.name;

            // Only the part before the first comma counts, so a sprite named "reloj,1" is treated
            // as reloj.
            string[] dato = Spritename.Split(',');
            Spritename = dato[0];

            // Para anular la salida de poderes y corazones 
            if (Spritename != "food")
            {
                if (Spritename == "reloj")
                {
                    // A refused pick destroys the new object and calls Creanuevo again for a fresh
                    // draw, repeating until an allowed item comes up.
                    if ((tiempoesperaReloj > 0.0F) || (Nivel<3))
                    {
                        Destroy(objToSpawn);
                        Creanuevo(objToSpawn);
                    }
                }

                if (Spritename == "poder")
                {
                    // Not while a power runs, shown by its timer canvas.
                    if ((tiempoesperaDuraPoder > 0.0F) || (GameObject.Find("CamvasTiempoObjeto").GetComponent<Canvas>().enabled))
                    {
                        Destroy(objToSpawn);
                        Creanuevo(objToSpawn);
                    }
                }

                if (Spritename == "corazon")
                {
                    // Hearts need an expired tiempoesperaVida and Nivel 2 or higher.
                    if ((tiempoesperaVida > 0.0F) || (Nivel<2))
                    {
                        Destroy(objToSpawn);
                        Creanuevo(objToSpawn);
                    }
                }
            }

        }
    }



}
