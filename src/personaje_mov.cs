/*
 * Moves the character between lanes 0, 1 and 2, with dondeesta holding the current lane and Start
 * placing it at 1. MuevePersonaje turns the current lane into a letter, I, C or D, and ignores a
 * request for the lane already held. Otherwise it starts a coroutine named after the move, which
 * plays the matching Animator state on Character and updates dondeesta.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class personaje_mov : MonoBehaviour
{
    string como;
    int sigue;
    public int dondeesta;

    void Start()
    {
       // Indica que el jugador está en el centro
        dondeesta = 1;
    }

    public void MuevePersonaje(int donde)
    {
        // The current lane is read from the component on GameVariables rather than from this field
        // directly.
        int elqueesta = GameObject.Find("GameVariables").GetComponent<personaje_mov>().dondeesta;
        
        sigue = 1;

          if ((elqueesta) == 2)
          { como = "D"; }
          if ((elqueesta) == 1)
          { como = "C"; }
          if ((elqueesta) == 0)
          { como = "I"; }

          // For example, at lane 1 (C) a request for 1 sets sigue to 0 and nothing plays.
          if ((como == "D") & (donde == 2)) { sigue = 0; };
          if ((como == "C") & (donde == 1)) { sigue = 0; };
          if ((como == "I") & (donde == 0)) { sigue = 0; };


        if (sigue == 1)
        {

            // From the centre, only targets 0 and 2 are left after the check above; they go to CI
            // and CD.
            if ((como == "C"))
            {
            

                    if (donde == 2)
                    {
                     StartCoroutine(CD());
                    }
                        if (donde == 0)
                     {
                    
                    StartCoroutine(CI());
                    }
            }
            // From a side lane, either other lane can be reached, so IC and DC take the target.
            if ((como == "I"))
            {
                StartCoroutine(IC(donde));
            }
            if ((como == "D"))
            {
                StartCoroutine(DC(donde));
            }
        }

    }

    private IEnumerator CD()
    {
        GameObject.Find("Character").GetComponent<Animator>().Play("CD");
        // A zero-second wait still yields, so dondeesta changes on the next frame rather than at
        // once.
        yield return new WaitForSeconds(0.0F);
        dondeesta = 2;

    }
    private IEnumerator CI()
    {
        GameObject.Find("Character").GetComponent<Animator>().Play("CI");
        yield return new WaitForSeconds(0.0F);
        dondeesta = 0;
    }

    private IEnumerator IC(int donde)
    {
        // donde is 1 or 2 here, since 0 was filtered out; 2 plays ID.
        if (donde == 1)
        {
            GameObject.Find("Character").GetComponent<Animator>().Play("IC");
            dondeesta = 1;
        }
        else
        {
            GameObject.Find("Character").GetComponent<Animator>().Play("ID");
            dondeesta = 2;

        }
        // The lane has already changed before this wait; after it, "IC" gives way to the idle
        // state, unless the character has moved on.
        yield return new WaitForSeconds(0.3F);
        if (donde == 1 && dondeesta == 1)
            GameObject.Find("Character").GetComponent<Animator>().Play("Personaje_quieto");

    }

    private IEnumerator DC(int donde)
    {


        // Only the move back to the centre waits a frame before updating dondeesta; the move to
        // lane 0 updates it at once.
        if (donde==1)
        {           
        GameObject.Find("Character").GetComponent<Animator>().Play("DC");
            yield return new WaitForSeconds(0.0F);
            dondeesta = 1;
        }
        else
            {
            GameObject.Find("Character").GetComponent<Animator>().Play("DI");
            dondeesta = 0;
        }
    }

}
