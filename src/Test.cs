using System;
using System.IO;
using UnityEngine;

[Serializable]
public class Test : MonoBehaviour
{
    public Test()
    {
    }

    public virtual void Start()
    {
        FileStream fileStream = new FileStream("test-js.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        BinaryReader binaryReader = new BinaryReader(fileStream);
        BinaryWriter binaryWriter = new BinaryWriter(fileStream);
        string character = null;
        int integer = 0;
        float single = 0f;
        string text = null;
        // The file must hold a string, an Int32, a Single and a string in that order; a shorter
        // file (or a new, empty one) makes a read throw EndOfStreamException, which is logged,
        // and the values not read keep their defaults. The file is closed either way.
        fileStream.Seek(0L, SeekOrigin.Begin);
        try
        {
            character = binaryReader.ReadString();
            integer = binaryReader.ReadInt32();
            single = binaryReader.ReadSingle();
            text = binaryReader.ReadString();
        }
        catch (EndOfStreamException e)
        {
            Debug.Log("test-js.dat: " + e.Message);
        }
        finally
        {
            fileStream.Close();
        }
        Debug.Log("Character: " + character);
        Debug.Log("Integer: " + integer);
        Debug.Log("Single: " + single);
        Debug.Log("String: " + text);
    }

    public virtual void Update()
    {
    }
}
