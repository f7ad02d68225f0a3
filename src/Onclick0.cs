/*
 * Button handler that asks personaje_mov on GameVariables to move the character to lane 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Onclick0 : MonoBehaviour
{
    public void MoverPersonajeClick()
    {
        GameObject.Find("GameVariables").GetComponent<personaje_mov>().MuevePersonaje(0);
    }

}
