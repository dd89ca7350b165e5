using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest
{
    [Fact]
    public void HudShowsItsTipsAndTheWorldObjectsTheirs()
    {
        StartGame();
        Assert.True(Drawn("フェーズ:0"));
        Assert.Equal(4, Engine.drawn.Count(d => d.kind == "Label" && d.text == "0"));
        Assert.Contains(Engine.drawn, d => d.text == "redBar");

        Mouse(85, 25);
        Run(1);
        Assert.True(Drawn("経過した時間の目安"));
        Mouse(800, 585);
        Run(1);
        Assert.True(Drawn("持ってる宝石の数"));

        MouseOn(Player.transform.position);
        Run(1);
        Assert.Contains(Engine.drawn, d => d.text.StartsWith("プレイヤー操作"));
        MouseOn(new Vector3(50, 5, 62));
        Run(1);
        Assert.True(Drawn("安全な小屋"));
        MouseOn(Named("Tomato").First().transform.position);
        Run(1);
        Assert.True(Drawn("当たると即死"));
    }

    [Fact]
    public void EscapeOpensTheQuitDialogWhoseButtonQuits()
    {
        StartGame();
        Run(1, "escape");
        Assert.True(Drawn("終了する"));
        Run(1);
        Run(1, "escape");
        Assert.False(Drawn("終了する"));
        Run(1);
        Run(1, "escape");
        Click(480, 300);
        Assert.True(Engine.quit);
        Assert.Contains("log: ゲーム終了", output.ToString());
    }

    [Fact]
    public void MusicStartsWithTheFirstTrackAndPicksTheNextByGameTime()
    {
        Engine.Load(Levels.Game);
        NewAmufa amufa = Amufa;
        amufa.BGM[0] = new AudioClip("BGM1", 10);
        Run(1);
        amufa.IsMuteki = true;
        Assert.Equal("BGM1", amufa.audio.clip.name);
        Run(600);
        Assert.True(amufa.audio.isPlaying);
        Assert.Equal("BGM1", amufa.audio.clip.name);
        RunUntil(() => amufa.getGameTime() >= 32000, 32000);
        RunUntil(() => amufa.audio.clip.name == "BGM2", 601);
        Assert.True(amufa.audio.isPlaying);
    }

    [Fact]
    public void TestLevelLogsTheFourValuesOfItsFile()
    {
        using (var w = new BinaryWriter(File.Create("test-js.dat")))
        {
            w.Write("トマト");
            w.Write(42);
            w.Write(1.5f);
            w.Write("end");
        }
        Engine.Load("Test");
        Run(1);
        Assert.Equal("log: Character: トマト\nlog: Integer: 42\nlog: Single: 1.5\nlog: String: end\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void MissingTestFileIsCreatedAndTheShortReadIsLogged()
    {
        Engine.Load("Test");
        Run(2);
        Assert.Equal("log: test-js.dat: Unable to read beyond the end of the stream.\nlog: Character: \nlog: Integer: 0\nlog: Single: 0\nlog: String: \n", output.ToString().Replace("\r", ""));
        Assert.Equal(0, new FileInfo("test-js.dat").Length);
        Assert.Equal(2, Engine.frameCount);
    }
}
