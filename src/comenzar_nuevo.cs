/*
 * Button handler: COMENZAR loads juego, any other button loads Comienzo, both restoring timeScale
 * 1 after pause or game over set it to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class comenzar_nuevo : MonoBehaviour
{
    public void comenzardenuevo()
    {
        string nombreBoton = gameObject.name;
        if (nombreBoton == "COMENZAR")
        {
            Time.timeScale = 1.0f;
            SceneManager.LoadScene("juego");
        }
        else
        {
            Time.timeScale = 1.0f;
            SceneManager.LoadScene("Comienzo");
        }
    }
}
