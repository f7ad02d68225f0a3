/*
 * Button handler that asks personaje_mov on GameVariables to move the character to lane 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Onclick2 : MonoBehaviour
{
	public void MoverPersonajeClick()
    {
        GameObject.Find("GameVariables").GetComponent<personaje_mov>().MuevePersonaje(2);
    }

}
