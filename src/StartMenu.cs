/*
 * Runs the title screen: Start loads the saved top-seven score and phase tables from savedata.dat,
 * zero-filling a short file, and OnGUI shows them with a start button. step drives a fixed
 * sequence shared by Update and OnGUI: 0 title, 1 fade out, 2 fade in instructions, 3 wait for the
 * space key, 4 fade out, 5 load TheTomato3D. alpha carries the fade across steps.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class StartMenu : MonoBehaviour
{
    private int time;

    private int[] scoreR;

    private int[] phaseR;

    /// <summary>
    /// OnGUI moves step from 0 to 1, 1 to 2, 2 to 3 and 4 to 5; Update moves it from 3 to 4 and
    /// acts on 5.
    /// </summary>
    private int step;

    private float alpha;

    public Texture2D title;

    public GUIStyle font;

    public GUIStyle font2;

    public GUISkin skin;

    public StartMenu()
    {
        this.scoreR = new int[7];
        this.phaseR = new int[7];
    }

    public virtual void Start()
    {
        this.step = 0;
        this.time = 0;
        this.alpha = 1f;
        // Uses the same 56-byte layout as the score save: seven Int32 scores, then seven Int32
        // phases.
        FileStream fileStream = new FileStream("savedata.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        BinaryReader binaryReader = new BinaryReader(fileStream);
        BinaryWriter binaryWriter = new BinaryWriter(fileStream);
        try
        {
            fileStream.Seek(0L, SeekOrigin.Begin);
            int num = 0;
            while (num < 7)
            {
                this.scoreR[num] = binaryReader.ReadInt32();
                num++;
            }
            int num2 = 0;
            while (num2 < 7)
            {
                this.phaseR[num2] = binaryReader.ReadInt32();
                num2++;
            }
        }
        catch (EndOfStreamException)
        {
            // On a short or new file, fourteen zeros are written from the start so later reads
            // find full tables.
            fileStream.Seek(0L, SeekOrigin.Begin);
            int num3 = 0;
            while (num3 < 7)
            {
                binaryWriter.Write(0);
                this.scoreR[num3] = 0;
                num3++;
            }
            num3 = 0;
            while (num3 < 7)
            {
                binaryWriter.Write(0);
                this.phaseR[num3] = 0;
                num3++;
            }
        }
        fileStream.Close();
    }

    public virtual void Update()
    {
        this.time++;
        // Turns the object 0.05 degrees about the y axis each frame.
        this.transform.Rotate(0f, 0.05f, 0f);
        // Space is ignored until the instructions have fully faded in.
        if (this.step == 3 && Input.GetKey("space"))
        {
            this.step = 4;
        }
        if (this.step == 5)
        {
            Application.LoadLevel("TheTomato3D");
        }
    }

    public virtual void OnGUI()
    {
        this.font.alignment = TextAnchor.MiddleCenter;
        if (this.step == 1)
        {
            // Each OnGUI call moves alpha by 0.05, so a full fade takes twenty calls; Clamp01 pins
            // it to exactly 0, so the equality test is reached despite float rounding.
            this.alpha = Mathf.Clamp01(this.alpha - 0.05f);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, this.alpha);
            if (this.alpha == 0f)
            {
                this.step = 2;
            }
        }
        // Step 1 still draws the title, so it fades out instead of vanishing.
        if (this.step <= 1)
        {
            this.font.fontSize = Screen.width / 5 / 7;
            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 8, Screen.width / 8 * 6, Screen.height / 7), this.title);
            if (GUI.Button(new Rect(Screen.width / 5 * 2, Screen.height / 3 * 2, Screen.width / 5, Screen.height / 7), "ゲームスタート"))
            {
                this.step = 1;
            }
            GUI.Label(new Rect(Screen.width / 10, Screen.height / 3, Screen.width / 5, Screen.height / 5), "スコアランキング", this.font);
            for (int i = 0; i < 7; i++)
            {
                // d6 pads scores to six digits, so 420 shows as 000420; ranking rows sit a
                // sixteenth of the screen height apart.
                GUI.Label(new Rect(Screen.width / 12, Screen.height / 2 + i * Screen.height / 16, Screen.width / 5, Screen.height / 16), string.Empty + (i + 1) + ".  " + this.scoreR[i].ToString("d6"), this.font);
            }
            GUI.Label(new Rect(Screen.width / 10 * 7, Screen.height / 3, Screen.width / 5, Screen.height / 5), "フェーズランキング", this.font);
            for (int j = 0; j < 7; j++)
            {
                GUI.Label(new Rect(Screen.width / 24 * 17, Screen.height / 2 + j * Screen.height / 16, Screen.width / 5, Screen.height / 16), string.Empty + (j + 1) + ".    " + this.phaseR[j].ToString("d4"), this.font);
            }
        }
        if (this.step == 2)
        {
            this.alpha = Mathf.Clamp01(this.alpha + 0.05f);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, this.alpha);
            if (this.alpha == 1f)
            {
                this.step = 3;
            }
        }
        if (this.step == 4)
        {
            this.alpha = Mathf.Clamp01(this.alpha - 0.05f);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, this.alpha);
            if (this.alpha == 0f)
            {
                this.step = 5;
            }
        }
        // The instructions stay drawn through fade in, waiting and fade out.
        if (this.step >= 2 && this.step <= 4)
        {
            GUI.skin = this.skin;
            this.font2.fontSize = Screen.width / 5 / 9;
            this.font2.alignment = TextAnchor.MiddleCenter;
            GUI.Box(new Rect(Screen.width / 9, Screen.height / 6, Screen.width / 9 * 7, Screen.height / 12 * 9), string.Empty);
            GUI.Label(new Rect(Screen.width / 8, Screen.height / 6, Screen.width / 8 * 6, Screen.height / 12 * 9), "上から降ってくるトマトに当たらないように、宝石を集めていきましょう。\nトマトに当たると即死です。\n\n画面上部にはトマトがどれくらいの強さで降るのかを表す\n『降トマト量メーター』を用意しました。\n\nまた、プレイヤーにカーソルを合わせると、操作説明の表示が出ます。\n\n\n\nスペースキーでゲーム開始", this.font2);
        }
    }
}
