/*
 * Logs the side string passed to CreaObjetoNuevo; Start is empty.
 */
using UnityEngine;

public class LanzaObjetos : MonoBehaviour
{
    public float velicidad;
    public Transform I;
    // Use this for initialization
    public void Start()
    {
    }
    public void CreaObjetoNuevo(string lado)
    {
        Debug.Log(lado);

    }
}
