using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Saves the Room to Application.persistentDataPath + "/roomdata.dat" and reads it back. LoadRoom
/// throws when the file is missing or broken.
/// </summary>
public class SaveLoadDataManager
{
    static readonly XmlSerializer serializer = new XmlSerializer(typeof(ResumeData));

    public static void SaveRoom(Room room)
    {
        using (FileStream file = File.Create(Application.persistentDataPath + "/roomdata.dat"))
        {
            serializer.Serialize(file, new ResumeData { roomResume = room });
        }
    }

    public static ResumeData LoadRoom()
    {
        using (FileStream file = File.OpenRead(Application.persistentDataPath + "/roomdata.dat"))
        {
            return (ResumeData)serializer.Deserialize(file);
        }
    }
}
