/*
 * Drives level progression. Each level lasts GVObjetos.timeLeft seconds, after which the level
 * number and the shared velocidad rise. Then either the next level's background and banner appear,
 * or the game-complete screen once the last level is passed. Start caches the scene objects that
 * Update and the coroutine rely on, so those objects must exist when the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class countdown : MonoBehaviour
{
    public int muestra;
    private GameObject Canvastiempo;
    private Text tiempo;
    private GameObject GameVariables;
    private int level;
    private float timeLeft, velocidad;
    private int NivelesTotal;
    private GameObject CanvasLevel;
    private Canvas CanvasLevelComponent;
    private GameObject LevelCanva;
    private Text LevelCanvaText;
    private Animator LevelCanvaAnim;
    /// <summary>
    /// Delay in seconds before the level 1 banner is shown; solounavez limits that to one time.
    /// </summary>
    private float PrimeraAnimaciontitulo = 0.5f;
    private int solounavez = 1;

    // Use this for initialization
    void Start()
    {
        GameVariables = GameObject.Find("GameVariables");
        level = GameVariables.GetComponent<GVObjetos>().Nivel;
        timeLeft = GameVariables.GetComponent<GVObjetos>().timeLeft;
        NivelesTotal = GameVariables.GetComponent<GVObjetos>().Nnivelestotal;
        CanvasLevel = GameObject.Find("CanvasLevel");
        CanvasLevelComponent = CanvasLevel.GetComponent<Canvas>();
        LevelCanva = GameObject.Find("Level");
        LevelCanvaText = LevelCanva.GetComponent<Text>();
        LevelCanvaAnim = LevelCanva.GetComponent<Animator>();
    }
    private void Update()
    {
        timeLeft -= Time.deltaTime;
        PrimeraAnimaciontitulo= PrimeraAnimaciontitulo- Time.deltaTime;
        if (PrimeraAnimaciontitulo < 0f && solounavez==1)
        {
            StartCoroutine(cambioNivel(1));
            solounavez = 0;
        }
         
        if (timeLeft < 0)
        {
            // Any negative leftover time is dropped, so each level restarts from the full
            // configured length.
            timeLeft = GameVariables.GetComponent<GVObjetos>().timeLeft;
            level++;
            GameVariables.GetComponent<GVObjetos>().Nivel = level;
            float increase = GameVariables.GetComponent<GVObjetos>().VelocidadSubeTrasnivelf;
            velocidad = GameVariables.GetComponent<GVObjetos>().velocidad;
            // Each level adds VelocidadSubeTrasnivelf to velocidad, the same value Cesta lowers on
            // reloj.
            velocidad = velocidad + increase;
            GameVariables.GetComponent<GVObjetos>().velocidad = velocidad;
            Debug.Log("Niveles Total "+NivelesTotal+ "Y voy a abrir el numero "+level);
            // Finishing level Nnivelestotal completes the game.
            if (level>NivelesTotal) {
                GameVariables.GetComponent<funciones>().JUEGOSUPERADO();
                
            }
            else
            {
                StartCoroutine(cambioNivel(level));
            }
           
        }
    }

    IEnumerator cambioNivel(int cualMuestro)
    {
        // Level 1 keeps its initial background; later levels hide the previous one by scaling it
        // to zero and show their own, e.g. level 3 hides Fondo2 and shows Fondo3.
        if (cualMuestro != 1)
        {
            string cualSaca = "Fondo" + cualMuestro;
            string cualOculta = "Fondo" + (cualMuestro - 1);
            GameObject.Find(cualOculta).GetComponent<Transform>().localScale = new Vector3(0, 0, 0);
            GameObject.Find(cualSaca).GetComponent<Transform>().localScale = new Vector3(1, 1, 1);
        }
        LevelCanvaText.text = "LEVEL " + cualMuestro;
        GameObject.Find("LevelMuestra").GetComponent<Text>().text = LevelCanvaText.text;
        LevelCanvaAnim.Play("level");
        GameObject.Find("Alsaco").GetComponent<AudioSource>().Play();
        CanvasLevelComponent.enabled = true;
        // WaitForSeconds uses scaled time, so the banner stays up while timeScale is 0.
        yield return new WaitForSeconds(3.8f);
        CanvasLevelComponent.enabled = false;
    }
}
