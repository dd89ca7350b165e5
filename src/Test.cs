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
        // file makes a read throw EndOfStreamException, which is not caught here.
        fileStream.Seek(0L, SeekOrigin.Begin);
        text = binaryReader.ReadString();
        num = binaryReader.ReadInt32();
        num2 = binaryReader.ReadSingle();
        text2 = binaryReader.ReadString();
        Debug.Log("Character: " + text);
        Debug.Log("Integer: " + num);
        Debug.Log("Single: " + num2);
        Debug.Log("String: " + text2);
    }

    public virtual void Update()
    {
    }
}
