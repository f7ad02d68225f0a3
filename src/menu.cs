/*
 * Handles the main menu: Start resets the time scale to 1, Comenzar loads the juego scene, and
 * MasInfo and volver swap which of the Principal and Info canvases is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour
{
    void Start()
    {
            Time.timeScale = 1F;

    }
	public void volver()
    {
        GameObject.Find("Principal").GetComponent<Canvas>().enabled = true;
        GameObject.Find("Info").GetComponent<Canvas>().enabled = false;
    }
    public void Comenzar()
    {
        SceneManager.LoadScene("juego");
    }

    public void MasInfo()
    {
        GameObject.Find("Info").GetComponent<Canvas>().enabled = true;
        GameObject.Find("Principal").GetComponent<Canvas>().enabled = false;
    }
}
