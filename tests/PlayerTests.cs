using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    Vector3 At => Player.transform.position;

    [Fact]
    public void WalkingMovesTurnsJumpsOnlyWithTheSkillAndFalls()
    {
        StartGame();
        Assert.Equal(1, At.y, 3);
        Run(60, "w");
        Assert.Equal(51, At.z, 1);
        Run(45, "d");
        Run(60, "s");
        Assert.Equal(51, At.z, 1);
        Assert.Equal(44, At.x, 1);

        Run(10, "space");
        Assert.Equal(1, At.y, 3);
        Skill.skillJumpUp(1);
        Run(1);
        Run(10, "space");
        Assert.True(At.y > 2);
        Run(60);
        Assert.Equal(1, At.y, 3);

        LineRenderer line = (LineRenderer)Player.GetComponent(typeof(LineRenderer));
        Assert.Equal(10, Vector3.Distance(line.positions[0], line.positions[1]), 3);
        Assert.Equal(At.x, line.positions[0].x, 3);
    }

    [Fact]
    public void SkillMenuOpensBuysAndScrollsToTheLastColumn()
    {
        StartGame();
        Amufa.gemHoldNum = new[] { 5, 3, 1, 0 };
        Run(1, "m");
        Assert.True(Drawn("スキルメニュー\u3000宝石を消費し、スキルを習得"));
        Click(300, 200);
        Assert.Equal(8, Amufa.walkSpeed);
        Assert.Equal(new[] { 1, 1, 1, 0 }, Amufa.gemHoldNum);
        Run(1);
        Assert.Contains(Engine.drawn, d => d.text == "compSkill");

        Click(767, 477);
        Click(600, 200);
        Assert.Equal(1, Skill.getSkillGemDLv());
        Assert.Equal(new[] { 0, 0, 0, 0 }, Amufa.gemHoldNum);

        Run(1, "m");
        Assert.False(Drawn("スキルメニュー\u3000宝石を消費し、スキルを習得"));
    }

    [Fact]
    public void SkillIsBoughtOnlyWhenEveryCostIsCoveredAndTheLevelBelowIsOwned()
    {
        StartGame();
        Amufa.gemHoldNum = new[] { 30, 15, 13, 5 };
        Run(1, "m");
        Click(300, 400);
        Assert.Equal(0, Skill.getSkillSpeedLv());
        Assert.Equal(new[] { 30, 15, 13, 5 }, Amufa.gemHoldNum);

        Click(300, 200);
        Click(300, 200);
        Assert.Equal(1, Skill.getSkillSpeedLv());
        Assert.Equal(new[] { 26, 13, 13, 5 }, Amufa.gemHoldNum);

        Amufa.gemHoldNum = new[] { 19, 8, 3, 1 };
        Click(300, 300);
        Assert.Equal(1, Skill.getSkillSpeedLv());
        Assert.Equal(8, Amufa.walkSpeed);
        Amufa.gemHoldNum = new[] { 20, 8, 3, 1 };
        Click(300, 300);
        Assert.Equal(2, Skill.getSkillSpeedLv());
        Assert.Equal(10, Amufa.walkSpeed);
        Assert.Equal(new[] { 0, 0, 0, 0 }, Amufa.gemHoldNum);
    }

    [Fact]
    public void BoxFallsAboveThePlayerAndIsPushedByWalking()
    {
        StartGame();
        Run(1, "f");
        Assert.Empty(Named("Box"));
        Skill.skillBoxUp(1);
        Run(1);
        Run(1, "f");
        GameObject box = Named("Box").Single();
        Assert.Equal(6, box.transform.position.y, 1);
        Run(70);
        Assert.Equal(1, box.transform.position.y, 3);
        Run(20, "w");
        Assert.True(box.transform.position.z > 45.3);
    }

    [Fact]
    public void BoxLimitRemovesTheOldestBox()
    {
        StartGame();
        Amufa.setCanExistBoxNum(2);
        GameObject[] made = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            Run(1, "f");
            made[i] = Named("Box").Last();
            Run(1);
        }
        Assert.Equal(new[] { made[1], made[2] }, Named("Box"));
    }

    [Fact]
    public void PsiGrabsTheBoxAheadRaisesItAndDropsIt()
    {
        StartGame();
        Skill.skillBoxUp(1);
        Run(1);
        Run(1, "f");
        Run(60);
        Run(40, "s");
        GameObject box = Named("Box").Single();
        Run(1, "e");
        Assert.Null(box.GetComponent("Halo"));

        Skill.skillPsiUp(1);
        Run(1);
        Run(1, "e");
        Assert.NotNull(box.GetComponent("Halo"));
        Assert.Same(Player.transform, box.transform.parent);
        Run(200, "left shift");
        Assert.InRange(box.transform.position.y, 7.5f, 8.5f);
        float ahead = box.transform.position.z - At.z;
        Run(30, "w");
        Assert.Equal(ahead, box.transform.position.z - At.z, 1);

        Run(1, "e");
        Run(1);
        Assert.Null(box.GetComponent("Halo"));
        Assert.Null(box.transform.parent);
        Run(120);
        Assert.Equal(1, box.transform.position.y, 3);
    }
}
