/*
 * Carries the last run's phase and per-gem counts across scene loads; on the Score scene it adds
 * the run to saved top-seven score and phase tables and draws the result screen. setScore must
 * fill the counts before that scene's first frame, when Update calls reStart, which sums the
 * score, reads or zero-fills savedata.dat, inserts the new values and rewrites the file.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    private int[] gemTotalNum;

    private int phase;

    public Texture2D[] gem;

    public int[] gemValue;

    private int totalScore;

    private int time;

    public Texture2D gotoStart;

    public GUIStyle font;

    public Score()
    {
        this.gemTotalNum = new int[4];
        this.gem = new Texture2D[4];
    }

    public virtual void Start()
    {
        // Passing the component keeps its GameObject alive across LoadLevel, so the values from
        // setScore survive into the Score scene.
        DontDestroyOnLoad(this);
    }

    public virtual void reStart()
    {
        int num = 0;
        while (num < 4)
        {
            // Adds count times value for each gem kind to totalScore; for example 3 gems worth 10
            // and 2 worth 50 add 130. gemValue needs at least four entries.
            this.totalScore += this.gemTotalNum[num] * this.gemValue[num];
            num++;
        }
        FileStream fileStream = new FileStream("savedata.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        BinaryReader binaryReader = new BinaryReader(fileStream);
        BinaryWriter binaryWriter = new BinaryWriter(fileStream);
        int[] array = new int[7];
        int[] array2 = new int[7];
        // savedata.dat holds seven Int32 scores then seven Int32 phases; a file shorter than these
        // 56 bytes, including a new empty one, is overwritten from the start with fourteen zeros
        // and both tables count as all zero.
        try
        {
            fileStream.Seek(0L, SeekOrigin.Begin);
            int num2 = 0;
            while (num2 < 7)
            {
                array[num2] = binaryReader.ReadInt32();
                num2++;
            }
            int num3 = 0;
            while (num3 < 7)
            {
                array2[num3] = binaryReader.ReadInt32();
                num3++;
            }
        }
        catch (EndOfStreamException)
        {
            fileStream.Seek(0L, SeekOrigin.Begin);
            int num4 = 0;
            while (num4 < 7)
            {
                binaryWriter.Write(0);
                array[num4] = 0;
                num4++;
            }
            num4 = 0;
            while (num4 < 7)
            {
                binaryWriter.Write(0);
                array2[num4] = 0;
                num4++;
            }
        }
        // Inserts into a descending table by carrying the smaller value down: with scores 50, 30,
        // 10, 0 and a total of 40, the table becomes 50, 40, 30, 10 and the last entry drops off.
        // Phases use the same pass.
        int carry = this.totalScore;
        for (int i = 0; i < 7; i++)
        {
            int smaller = array[i] < carry ? array[i] : carry;
            array[i] = array[i] > carry ? array[i] : carry;
            carry = smaller;
        }
        carry = this.phase;
        for (int i = 0; i < 7; i++)
        {
            int smaller = array2[i] < carry ? array2[i] : carry;
            array2[i] = array2[i] > carry ? array2[i] : carry;
            carry = smaller;
        }
        fileStream.Seek(0L, SeekOrigin.Begin);
        for (int i = 0; i < 7; i++)
        {
            binaryWriter.Write(array[i]);
            Debug.Log("セーブ" + i + ": " + array[i]);
        }
        for (int i = 0; i < 7; i++)
        {
            binaryWriter.Write(array2[i]);
            Debug.Log("セーブ" + i + ": " + array2[i]);
        }
        fileStream.Close();
    }

    public virtual void Update()
    {
        if (Application.loadedLevelName == "Start")
        {
            Destroy(this);
        }
        if (Application.loadedLevelName == "Score")
        {
            // time starts at zero and is not reset, so reStart runs once, on the first Score-scene
            // frame this component sees.
            if (this.time == 0)
            {
                this.reStart();
            }
            this.time++;
        }
    }

    public virtual void OnGUI()
    {
        if (Application.loadedLevelName == "Score")
        {
            this.font.fontSize = Screen.width / 5 / 5;
            this.font.alignment = TextAnchor.MiddleCenter;
            for (int i = 0; i < 4; i++)
            {
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + i * Screen.height / 8, Screen.height / 8, Screen.height / 8), this.gem[i]);
                GUI.Label(new Rect(Screen.width / 12 * 5, Screen.height / 4 + i * Screen.height / 8, Screen.width / 5, Screen.height / 8), " × " + this.gemTotalNum[i].ToString("d5") + " =   " + this.gemTotalNum[i] * this.gemValue[i], this.font);
            }
            this.font.fontSize = Screen.width / 5 / 6;
            GUI.Label(new Rect(Screen.width / 12 * 5, Screen.height / 4 * 3, Screen.width / 5, Screen.height / 8), "合計スコア  :  " + this.totalScore + "     フェーズ : " + this.phase, this.font);
            // The button has no label; the gotoStart texture is drawn over the same rectangle
            // after it, so the image is what shows while the button takes the click.
            if (GUI.Button(new Rect(Screen.width - Screen.width / 4, Screen.height - Screen.height / 8, Screen.width / 4, Screen.height / 8), string.Empty))
            {
                Application.LoadLevel("Start");
            }
            GUI.DrawTexture(new Rect(Screen.width - Screen.width / 4, Screen.height - Screen.height / 8, Screen.width / 4, Screen.height / 8), this.gotoStart);
        }
    }

    public virtual void setScore(int p, int gem1, int gem2, int gem3, int gem4)
    {
        this.phase = p;
        this.gemTotalNum[0] = gem1;
        this.gemTotalNum[1] = gem2;
        this.gemTotalNum[2] = gem3;
        this.gemTotalNum[3] = gem4;
    }
}
