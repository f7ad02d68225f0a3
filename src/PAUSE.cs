/*
 * Handles the pause menu buttons. PulsadoPause freezes the game with a time scale of 0 and shows
 * CanvasPause; continuaJugando hides it, shows CanvasBotones and sets the time scale back to 1.
 * Comenzar resets the time scale before reloading the scene, because Time.timeScale carries over
 * scene loads. Sonido toggles the music and saves 1 under MusicaON when muting and 0 when
 * unmuting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PAUSE : MonoBehaviour
{
  public void continuaJugando()
    {
        GameObject.Find("CanvasPause").GetComponent<Canvas>().enabled = false;
        GameObject.Find("CanvasBotones").GetComponent<Canvas>().enabled = true;
        Time.timeScale = 1F;
    }


    public void Comenzar()
    {
            Time.timeScale = 1F;
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
       
    }

    public void Sonido()
    {
       
        GameObject.Find("GameVariables").GetComponent<funciones>().CamvasPause();
        // The current mute flag of fondoMusical decides which way to toggle.
        bool muted = GameObject.Find("fondoMusical").GetComponent<AudioSource>().mute;
        if (muted == true)
        {
            GameObject.Find("GameVariables").GetComponent<funciones>().enciende_musica();
            SaveSystem.SetFloat("MusicaON", 0);
            Debug.Log("Lo he puesto a 0");
        }
        else
        {
            GameObject.Find("GameVariables").GetComponent<funciones>().apagada_musica();
            SaveSystem.SetFloat("MusicaON", 1);
            Debug.Log("Lo he puesto a 1");

        }
            }

    public void MenuPrincipal()
    {
        SceneManager.LoadScene("Comienzo");
    }

  public void PulsadoPause()
    {
        Time.timeScale = 0F;
        GameObject.Find("CanvasPause").GetComponent<Canvas>().enabled = true;
    }





}
