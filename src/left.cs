/*
 * Handles the left button by switching the character sprites: the centre and right renderers are
 * turned off and the left one on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class left : MonoBehaviour {


    public void HaPulsadoLeft()
    {
                 GameObject.Find("Character_center").GetComponent<SpriteRenderer>().enabled = false;
                    // The right sprite's state is read before it is hidden below. DI plays if it
                    // was visible, CI otherwise.
                    if (!(GameObject.Find("Character_dch").GetComponent<SpriteRenderer>().enabled))
                    {
                GameObject.Find("Character_izq").GetComponent<Animation>().Play("CI");
                    }
                    else
                    {               
                GameObject.Find("Character_izq").GetComponent<Animation>().Play("DI");
                    }
             GameObject.Find("Character_dch").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Character_izq").GetComponent<SpriteRenderer>().enabled = true;
    }
}
