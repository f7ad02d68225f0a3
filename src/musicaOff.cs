/*
 * Toggles the menu music on the Main Camera AudioSource. Start mutes it when MusicaON holds 1.
 * musicaoff flips the mute flag and stores 1 when muting and 0 when unmuting, the same encoding
 * PAUSE.Sonido writes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class musicaOff : MonoBehaviour
{
    void Start()
    {
        int musicaGuardada = SaveSystem.GetInt("MusicaON");
        if (musicaGuardada == 1) GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = true;
    }

    public void musicaoff()
    {
        bool muted =GameObject.Find("Main Camera").GetComponent<AudioSource>().mute;
        if (muted)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = false;
            SaveSystem.SetFloat("MusicaON", 0);
        }
        else
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().mute = true;
            SaveSystem.SetFloat("MusicaON", 1);
        }
    }
}
