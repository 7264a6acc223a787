using System;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// This class contains all the functions that allow one to store data in XML format.
/// </summary>
public class XMLWrite
{
    /// <summary>
    /// This function writes a given data class to a file specified by filename. The data class can be any instance
    /// of an object in this software. Note that the data classes must be public and be explicitly declared with the "serializable" attributed.
    /// The primary caller for data of this function is the ConfigDataContainer class.
    /// This is a generic function and must be called with the function call notation like: WriteDataClass<ConfigDataContainer>(data, fileName);
    /// </summary>
    public static bool WriteDataClass<T>(object data, string fileName) where T : new()
    {
        try
        {
            using (MemoryStream writer = new MemoryStream())
            {
                // T must match the runtime type of data, or Serialize throws and the method
                // returns false.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(writer, data);
                writer.Seek(0, System.IO.SeekOrigin.Begin);
                byte[] bytes = new byte[writer.Length];
                writer.Read(bytes, 0, (int)writer.Length);
                byte[] myBuff = bytes;
                // Each byte is raised by one, with 0xFF wrapping to 0x00. For example, '<' (0x3C)
                // is stored as 0x3D. ReadDataClass subtracts one to undo this.
                for (int myCtr = 0; myCtr < myBuff.Length; myCtr++)
                    myBuff[myCtr]++;
                File.WriteAllBytes(fileName, myBuff);
            }
        }
        catch (Exception)
        {
            // False for any failure, including one that happens before the file is written.
            return false;
        }
        return true;
    }

    /// <summary>
    /// This function reads a data class instance from the file specified by filename. Additionally, the reference to the data object must be specified as well so that this function will work with any
    /// conceivable data class in the software. This is a generic function and must be called with the function call notation like: ReadDataClass<ConfigDataContainer>(fileName, ref configData[0]);
    /// </summary>
    public static void ReadDataClass<T>(string fileName, ref object data) where T : new()
    {
        // Nothing is caught here: a missing file or unreadable XML throws to the caller, and data
        // is replaced only when deserialization succeeds.
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        byte[] bytes = File.ReadAllBytes(fileName);
        // Reverses the one-byte shift applied by WriteDataClass, with 0x00 wrapping back to 0xFF.
        for (int i = 0; i < bytes.Length; i++)
            bytes[i]--;
        MemoryStream reader = new MemoryStream(bytes);
        data = (T)serializer.Deserialize(reader);
    }
}
