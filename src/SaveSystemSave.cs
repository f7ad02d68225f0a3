using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


[Serializable]
public class DataState
{
    public List<SaveData> items = new List<SaveData>();

    public void AddItem(SaveData item)
    {
        items.Add(item);
    }
}
public class SerializatorBinary
{
    /// <summary>
    /// Writes JSON text despite the name, replacing any existing file at dataPath.
    /// </summary>
    public static void SaveBinary(DataState state,string dataPath)
    {
        // Proceso para guardar
        string json = JsonUtility.ToJson(state);
        //Abrir o crear archivo en la ruta especificada
        File.WriteAllText(dataPath, json);
    }

    public static DataState LoadBinary(string dataPath)
    {
        //Proceso para cargar
        //Abrir archivo en la ruta especificada
        string json = File.ReadAllText(dataPath);
        DataState state = JsonUtility.FromJson<DataState>(json);

        return state;
    }


}
