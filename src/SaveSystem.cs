using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// One saved value, as text under its key.
/// </summary>
[Serializable]
public class SaveData
{
    public string key;
    public string value;
}

/// <summary>
/// Keeps the saved values in memory and writes them to a file in Application.persistentDataPath.
/// </summary>
public static class SaveSystem
{
    private static string dataPath;
    private static DataState state;

    /// <summary>
    /// Every scene holds a SaveSystemSetup; only the first call in a run loads the file, so later
    /// scenes keep what earlier ones set.
    /// </summary>
    public static void Initialize(string fileName)
    {
        if (state != null) return;
        dataPath = Path.Combine(Application.persistentDataPath, fileName);
        state = File.Exists(dataPath) ? SerializatorBinary.LoadBinary(dataPath) : new DataState();
    }

    public static void SetInt(string key, int value)
    {
        Set(key, value.ToString(CultureInfo.InvariantCulture));
    }

    public static void SetFloat(string key, float value)
    {
        Set(key, value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// A missing key reads as zero, and a float is cut to its integer part.
    /// </summary>
    public static int GetInt(string key)
    {
        SaveData item = state.items.Find(i => i.key == key);
        return item == null ? 0 : (int)double.Parse(item.value, CultureInfo.InvariantCulture);
    }

    public static void SaveToDisk()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(dataPath));
        SerializatorBinary.SaveBinary(state, dataPath);
    }

    private static void Set(string key, string value)
    {
        SaveData item = state.items.Find(i => i.key == key);
        if (item == null)
        {
            state.AddItem(new SaveData { key = key, value = value });
        }
        else
        {
            item.value = value;
        }
    }
}
