/*
 * Game-flow helpers called through the GameVariables object: redrawing life hearts, the game-over,
 * pause and game-complete screens, time formatting and muting sounds. GameOver, CamvasPause and
 * JUEGOSUPERADO stop the game by setting Time.timeScale to 0, which comenzar_nuevo restores to 1
 * when it loads a scene. Scene objects are looked up by name on each call, so those names must
 * exist in the active scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class funciones : MonoBehaviour
{
    public string nombreCorazon;
    private GameObject CorazonNuevo;

    /// <summary>
    /// Hides the ten hearts vida01 to vida010, then shows the first cuantos, so 3 lights vida01 to
    /// vida03 and 0 leaves all hidden.
    /// </summary>
    public void SpliteVidas(int cuantos)
    {
       

        for (int i = 1; i <= 10; i++)
        {
            nombreCorazon = "vida0" + i;
            CorazonNuevo = GameObject.Find(nombreCorazon);
            CorazonNuevo.GetComponent<Image>().enabled = false;
               
        }

        for (int i = 1; i <= cuantos; i++)
        {
            nombreCorazon = "vida0" + i;
            CorazonNuevo = GameObject.Find(nombreCorazon);
            CorazonNuevo.GetComponent<Image>().enabled = true;
        }
    }
    public void GameOver()
    {
        GameObject.Find("fondoMusical").GetComponent<AudioSource>().Stop();
        GameObject.Find("GameOver").GetComponent<AudioSource>().Play();
        int puntos = GameObject.Find("GameVariables").GetComponent<GVObjetos>().Puntos;
        GameObject.Find("PUNTOS").GetComponent<Text>().text = string.Empty + puntos;
        string LevelFinal = "LEVEL " + GameObject.Find("GameVariables").GetComponent<GVObjetos>().Nivel;
        GameObject.Find("levelText").GetComponent<Text>().text = LevelFinal;
        Time.timeScale = 0f;
        GameObject.Find("gameOver").GetComponent<Canvas>().enabled = true;
        // hayScore is set by Cesta when this run beat the stored record; SaveSystemSetup calls
        // SaveSystem.SaveToDisk on application quit.
        if (GameObject.Find("GameVariables").GetComponent<GVObjetos>().hayScore == 1)
        {
            SaveSystem.SetInt("BestScore", puntos);
            GameObject.Find("bestscoreimg").GetComponent<Canvas>().enabled = true;
            GameObject.Find("SCRORE").GetComponent<Text>().text="BEST SCORE";
            GameObject.Find("SCRORE").GetComponent<Text>().fontSize = 40;
        }
       
    }
    public void CamvasPause()
    {

        GameObject.Find("CanvasPause").GetComponent<Canvas>().enabled = true;
        GameObject.Find("CanvasBotones").GetComponent<Canvas>().enabled = false;
        GameObject.Find("CanvasLevel").GetComponent<Canvas>().enabled = false;
        GameObject.Find("gameOver").GetComponent<Canvas>().enabled = false;
        // A timeScale of 0 also halts countdown's level timer, since Time.deltaTime is then 0.
        Time.timeScale = 0f;
    }
    public void JUEGOSUPERADO()
    {
        Time.timeScale = 0f;
        // GetComponent reads GVObjetos from this same object, which countdown reaches through
        // GameVariables.
        float totalTime = GetComponent<GVObjetos>().tiempoTranscurridoTotal;
        int totalTimeInt = Mathf.RoundToInt(totalTime);
        string textTime = CalcularTiempo(totalTimeInt);
        GameObject.Find("Minutos").GetComponent<Text>().text = textTime;
        int scorefinal = GetComponent<GVObjetos>().Puntos;
        GameObject.Find("Scorefinal").GetComponent<Text>().text = scorefinal + " pts.";
        GameObject.Find("finalJuego").GetComponent<AudioSource>().Play();
        GameObject.Find("fondoMusical").GetComponent<AudioSource>().Stop();
        GameObject.Find("CanvasConseguido").GetComponent<Canvas>().enabled = true;
    }
    public string CalcularTiempo(int tsegundos)
    {
        int horas;
        int minutos;
        int segundos;

        // Splits whole seconds into hours, minutes and seconds, e.g. 3725 gives 1h 2m 5s.
        horas = tsegundos / 3600;
        minutos = (tsegundos - (horas * 3600)) / 60;
        segundos = tsegundos - ((horas * 3600) + (minutos * 60));
        return (horas.ToString() + "h " + minutos.ToString() + "m " + segundos.ToString()+"s");
    }

    public void enciende_musica()
    {
        Debug.Log("llego y apago");
        // Unmutes the same six sources that apagada_musica mutes, so both lists must stay in step.
        GameObject.Find("GameOver").GetComponent<AudioSource>().mute = false;
        GameObject.Find("VidaMenos").GetComponent<AudioSource>().mute = false;
        GameObject.Find("Alsaco").GetComponent<AudioSource>().mute = false;
        GameObject.Find("fondoMusical").GetComponent<AudioSource>().mute = false;
        GameObject.Find("finalJuego").GetComponent<AudioSource>().mute = false;
        GameObject.Find("Score").GetComponent<AudioSource>().mute = false;
    }
    public void apagada_musica()
    {

        GameObject.Find("GameOver").GetComponent<AudioSource>().mute = true;
        GameObject.Find("VidaMenos").GetComponent<AudioSource>().mute = true;
        GameObject.Find("Alsaco").GetComponent<AudioSource>().mute = true;
        GameObject.Find("fondoMusical").GetComponent<AudioSource>().mute = true;
        GameObject.Find("finalJuego").GetComponent<AudioSource>().mute = true;
        GameObject.Find("Score").GetComponent<AudioSource>().mute = true;
    }
}
