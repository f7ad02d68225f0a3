/*
 * Handles objects that hit the basket. It plays catch feedback, takes the caught object's sprite
 * name up to the first comma as its kind, and applies that kind's effect to the shared GVObjetos
 * state. It then destroys the object. Poder and veneno interact through the Character animator
 * speed: poder sets it to 3.5 and veneno resets it to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cesta : MonoBehaviour
{
    /// <summary>
    /// Set to 1 once the new-record announcement has played, so it plays at most once per Cesta
    /// instance.
    /// </summary>
    int anunciado = 0;

    void OnCollisionEnter2D(Collision2D coll)
    {
        GameObject GV = GameObject.Find("GameVariables");
        GVObjetos variables = GV.GetComponent<GVObjetos>();
        GameObject objetocomido = coll.gameObject;
        GameObject.Find("Alsaco").GetComponent<AudioSource>().Play();
        GameObject.Find("Bolsa").GetComponent<Animator>().Play("sacudebolsa");
        string nombreelemento = objetocomido.GetComponent<SpriteRenderer>().sprite.name;
        variables.Creanuevo(objetocomido);
        // A sprite named "food,2" gives the kind "food"; a name without a comma is used whole.
        string[] words = nombreelemento.Split(',');
        nombreelemento = words[0];
        if (nombreelemento == "food")
        {
            int puntos = variables.Puntos;
            puntos = puntos + 10;
            variables.Puntos=puntos;
            GameObject.Find("Score").GetComponent<Text>().text = "SCORE: " + puntos;
            int recordscore = GameObject.Find("GameVariables").GetComponent<GVObjetos>().BestScore;
            // Stored best scores below 100 are raised to 100, so with no record yet the
            // announcement waits until points pass 100, e.g. going from 100 to 110.
            if (recordscore < 100)
            {
                recordscore = 100;
            }
            if (puntos > recordscore && anunciado == 0)
            {
                GameObject.Find("Score").GetComponent<Animator>().Play("newscore");
                GameObject.Find("bestscore").GetComponent<AudioSource>().Play();
                anunciado = 1;
                // hayScore makes funciones.GameOver save these points as the new BestScore.
                GameObject.Find("GameVariables").GetComponent<GVObjetos>().hayScore = 1;
            }
        }
        if (nombreelemento == "veneno")
        {
            float speedcontexto = GameObject.Find("Character").GetComponent<Animator>().speed;
            GameObject.Find("VidaMenos").GetComponent<AudioSource>().Play();
            GameObject.Find("CamvasTiempoObjeto").GetComponent<Canvas>().enabled = false;
            GameObject.Find("Bomba").GetComponent<Animator>().Play("ObjetoCogido");
            // A speed other than 1 means the poder effect is running; poison then only ends it and
            // costs no life.
            if (speedcontexto != 1f)
            {
                GameObject.Find("Character").GetComponent<Animator>().speed = 1f;

            }
            else
            {
                int vidascontexto = variables.vidas;
                vidascontexto = vidascontexto - 1;
                variables.vidas = vidascontexto;
                GameObject.Find("GameVariables").GetComponent<funciones>().SpliteVidas(vidascontexto);
                if (vidascontexto == 0)
                {
                    GameObject.Find("GameVariables").GetComponent<funciones>().GameOver();
                }
            }
        }

        Debug.Log(variables.tiempoesperaPoder+" - "+ nombreelemento);
        // Accepted only once tiempoesperaPoder is below zero; it then starts a wait of
        // CuantoDebeesperarFuerza (40 s) and a 20 s duration.
        if (nombreelemento == "poder" && variables.tiempoesperaPoder <0f) { 
            GameObject.Find("Character").GetComponent<Animator>().speed = 3.5f;
            variables.tiempoesperaPoder = variables.CuantoDebeesperarFuerza;
            variables.tiempoesperaDuraPoder = 20f;
            GameObject.Find("CamvasTiempoObjeto").GetComponent<Canvas>().enabled = true;
            GameObject.Find("TiempoAnimacion").GetComponent<Animator>().Play("TiempoObjeto");
        }
        if (nombreelemento == "corazon")
        {
            int vidascontexto = variables.vidas;
            vidascontexto = vidascontexto + 1;
            variables.tiempoesperaVida = 30f;
            // The cap of 10 matches the ten heart images SpliteVidas handles; at 10 lives the
            // heart gives nothing, though tiempoesperaVida is still reset.
            if (vidascontexto <= 10) {
                variables.vidas = vidascontexto;
                GameObject.Find("GameVariables").GetComponent<funciones>().SpliteVidas(vidascontexto);
                GameObject.Find("corazonCogido").GetComponent<Animator>().Play("ObjetoCogido");
            }

        }
        if (nombreelemento == "reloj")
        {
            float velocidaaux = variables.velocidad;
            velocidaaux = velocidaaux - 0.05f;
            variables.tiempoesperaReloj = 30f;
            // A slowdown is kept only if the result stays above 0.3, e.g. 0.34 would give 0.29 and
            // is dropped.
            if (velocidaaux > 0.3f)
            {
                variables.velocidad = velocidaaux;
            }


        }
        Destroy(objetocomido);
    }

}
