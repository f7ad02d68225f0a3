/*
 * Runs on the ground colliders SueloI, SueloC and SueloD. Each collision has GVObjetos spawn a new
 * item and plays EXPL on the matching animator, unless the hitting object is named ObjetoI,
 * ObjetoC or ObjetoD. It then destroys the object that hit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class suelo : MonoBehaviour {
	void OnCollisionEnter2D(Collision2D coll) 
     {
         GameObject col = coll.gameObject;
         // Spawning comes first, so each item that lands is replaced by a new falling one.
         GameObject.Find("GameVariables").GetComponent<GVObjetos>().Creanuevo(col);
         if (col.name != "ObjetoI" && col.name != "ObjetoD" && col.name != "ObjetoC")
         {
             string name = this.gameObject.name;
             if (name == "SueloI") GameObject.Find("AnimaI").GetComponent<Animator>().Play("EXPL");
             if (name == "SueloC") GameObject.Find("animC").GetComponent<Animator>().Play("EXPL");
             if (name == "SueloD") GameObject.Find("animD").GetComponent<Animator>().Play("EXPL");
         }
         Destroy(col);

    }
   

}
