using System.Linq;
using UnityEngine;
using Xunit;

public class TomatoTests : GameTest
{
    [Fact]
    public void TomatoesFallAroundThePlayerAndBurstIntoBlastsAndGems()
    {
        StartGame();
        GameObject first = Named("Tomato").Single();
        Vector3 start = first.transform.position;
        Assert.InRange(start.x, -10, 110);
        Assert.InRange(start.z, -15, 105);
        Assert.Equal(51, start.y, 3);
        Run(1);
        Assert.InRange(start.y - first.transform.position.y, 8 / 60f, 20 / 60f);
        Run(29);
        Assert.Equal(2, Named("Tomato").Count());

        RunUntil(() => !Engine.objects.Contains(first), 400);
        Assert.Equal(0, first.transform.position.y, 0);
        Assert.Contains(Named("Bomb"), b => b.transform.position.Equals(first.transform.position));
        RunUntil(() => Engine.objects.Any(o => o.tag == "Gem"), 1000);
    }

    [Fact]
    public void TomatoOnTheHutWearsItDownAndRemovesItAtZeroWhileThePlayerIsSheltered()
    {
        Engine.Load(Levels.Game);
        Amufa.hutMaxHP = 2;
        Player.transform.position = new Vector3(50, 1, 60);
        Run(1);
        Amufa.tmtSpawnRange = 0;
        RunUntil(() => Amufa.getHutHP() == 1, 400);
        Assert.Contains("log: 1", output.ToString());
        Assert.NotNull(GameObject.FindWithTag("Hut"));
        RunUntil(() => GameObject.FindWithTag("ParentHut") == null, 400);
        Assert.Null(GameObject.FindWithTag("Hut"));
        Assert.Equal(0, Amufa.getHutHP());
        Assert.True(Player.renderer.enabled);
        Run(1);
        Assert.DoesNotContain(Engine.drawn, d => d.tooltip == "case3");
    }

    [Fact]
    public void MeterShiftsEvery1600FramesAndSetsTheModeAndPhase()
    {
        StartGame();
        Amufa.IsMuteki = true;
        Assert.Equal(new[] { "blueBar", "blueBar", "yellowBar", "yellowBar", "blueBar" },
            Engine.drawn.Where(d => d.text.EndsWith("Bar") && d.text != "redBar" && d.text != "blackBar").Select(d => d.text));
        Run(1599);
        Assert.True(Drawn("フェーズ:1"));
        Assert.Equal(new[] { 0, 1, 1 }, Enumerable.Range(0, 3).Select(Amufa.getTmtMeter));
        Assert.Equal(30, Amufa.tmtInterval);
        Run(1600);
        Assert.True(Drawn("フェーズ:2"));
        Assert.Equal(22, Amufa.tmtInterval);
        Assert.Equal(50, Amufa.tmtSpawnRange);
        Assert.Equal(25, Amufa.getTmtMaxSpeed());
    }

    [Fact]
    public void UfoAppearsAtTheMeterWrapAndDrifts()
    {
        Engine.Load(Levels.Game);
        Amufa.UFOritu = 1;
        Run(2);
        GameObject ufo = Named("UFO").Single();
        Assert.Equal(100, ufo.transform.position.z, 3);
        Run(100);
        Assert.Equal(98, ufo.transform.position.z, 1);
    }

    [Fact]
    public void WalkingIntoAGemCountsItPopsItUpAndAnUntouchedGemBlinksAndVanishes()
    {
        StartGame();
        GameObject far = Drop(Amufa.gem4Prefab, new Vector3(10, 0.5f, 10));
        Drop(Amufa.gem2Prefab, new Vector3(50, 0.5f, 48));
        RunUntil(() => Amufa.getGemHoldNum(1) == 1, 60, "w");
        Assert.Equal(2, Engine.drawn.Count(d => d.text == "gem2"));
        Assert.True(Drawn("1"));
        Assert.Empty(Named("Gem2"));

        Run(400 - Engine.frameCount);
        Assert.True(far.renderer.enabled);
        RunUntil(() => !far.renderer.enabled, 10);
        Run(200);
        Assert.DoesNotContain(far, Engine.objects);
    }

    [Fact]
    public void GemTouchedTwiceBeforeItIsRemovedCountsOnce()
    {
        StartGame();
        GameObject gem = Drop(Amufa.gemPrefab, new Vector3(10, 0.5f, 10));
        Run(1);
        gem.transform.position = Player.transform.position;
        CharacterController controller = (CharacterController)Player.GetComponent(typeof(CharacterController));
        controller.Move(Vector3.zero);
        controller.Move(Vector3.zero);
        Assert.Equal(1, Amufa.getGemHoldNum(0));
    }

    [Fact]
    public void TomatoOnThePlayerKillsItFadesAndLoadsTheScoreScreen()
    {
        StartGame();
        Assert.True(Amufa.audio.isPlaying);
        DieByTomato();
        Assert.False(Amufa.audio.isPlaying);
        Vector3 stopped = Player.transform.position;
        Run(125, "w");
        Assert.Equal(stopped, Player.transform.position);
        Assert.Equal(0.5, Engine.drawn.Last().alpha, 1);
        RunUntil(() => Application.loadedLevelName == "Score", 100);
        Assert.Contains("log: ゲーム終了", output.ToString());
    }
}
