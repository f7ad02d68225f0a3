/*
 * Initializes SaveSystem with the configured file name in Awake, optionally keeps this object
 * across scene loads, and saves to disk on quit.
 */
using UnityEngine;

public class SaveSystemSetup : MonoBehaviour
{
    [SerializeField] private bool dontDestroyOnLoad;
    [SerializeField] private string fileName = "Profile.bin";

    private void Awake()
    {
        SaveSystem.Initialize(fileName);
        if (dontDestroyOnLoad)
        {
            DontDestroyOnLoad(gameObject);
        }
    }

    private void OnApplicationQuit()
    {
        SaveSystem.SaveToDisk();
    }
}
