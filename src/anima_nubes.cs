/*
 * Plays the Menunube animation on nube2. Awake runs before Start, so it looks up the Animator
 * itself when the field is still unset.
 */
using UnityEngine;

public class anima_nubes : MonoBehaviour
{
    private GameObject nube2;
    private Animator Nube2anim;


    void Start()
    {
        nube2 = GameObject.Find("nube2");
        Nube2anim = nube2.GetComponent<Animator>();
     }

     void Awake()
     {
       if (Nube2anim == null)
       {
           nube2 = GameObject.Find("nube2");
           Nube2anim = nube2.GetComponent<Animator>();
       }
       Nube2anim.Play("Menunube");
    }



}
