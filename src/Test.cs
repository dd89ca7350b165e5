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
        string text = null;
        int num = 0;
        float num2 = 0f;
        string text2 = null;
        // The file must hold a string, an Int32, a Single and a string in that order; a shorter
        // file (or a new, empty one) makes a read throw EndOfStreamException, which is logged,
        // and the values not read keep their defaults. The file is closed either way.
        fileStream.Seek(0L, SeekOrigin.Begin);
        try
        {
            text = binaryReader.ReadString();
            num = binaryReader.ReadInt32();
            num2 = binaryReader.ReadSingle();
            text2 = binaryReader.ReadString();
        }
        catch (EndOfStreamException e)
        {
            Debug.Log("test-js.dat: " + e.Message);
        }
        finally
        {
            fileStream.Close();
        }
        Debug.Log("Character: " + text);
        Debug.Log("Integer: " + num);
        Debug.Log("Single: " + num2);
        Debug.Log("String: " + text2);
    }

    public virtual void Update()
    {
    }
}
