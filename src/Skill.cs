/*
 * Holds six upgrade levels with their effect and cost tables, checks whether held gems cover a
 * level's cost, and applies levels to the NewAmufa component on the same GameObject. SkillLvUp
 * only tests whether the cost is covered; the skill...Up methods then raise a level by exactly one
 * step and, for speed, jump, box and psi, pass the table value for the new level to NewAmufa.
 * Costs are read through getNeed...Up or inside SkillLvUp from flat tables.
 */
using System;
using UnityEngine;

[Serializable]
public class Skill : MonoBehaviour
{
    public int skillSpeedLv;

    public int skillJumpLv;

    public int skillBoxLv;

    public int skillGemALv;

    public int skillPsiLv;

    public int skillGemDLv;

    /// <summary>
    /// Effect tables are indexed by level minus one, so level 1 uses element 0.
    /// </summary>
    public float[] skillSpeed;

    public float[] skillJump;

    public float[] skillBox;

    public float[] skillGemA;

    public float[] skillPsi;

    public float[] skillGemD;

    /// <summary>
    /// Cost tables store four gem counts per level back to back: the count of gem kind n for level
    /// lv is at n + (lv - 1) * 4, so lv 2 and n 3 give index 7.
    /// </summary>
    public int[] needSpeedUp;

    public int[] needJumpUp;

    public int[] needBoxUp;

    public int[] needGemAUp;

    public int[] needPsiUp;

    public int[] needGemDUp;

    public Skill()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Only a request for the next level, n equal to the current level plus one, is applied; any
    /// other n leaves the level and NewAmufa unchanged. For n = 2 the walk speed becomes
    /// skillSpeed[1].
    /// </summary>
    public virtual void skillSpeedUp(int n)
    {
        if (this.skillSpeedLv == n - 1)
        {
            this.skillSpeedLv = n;
            NewAmufa component = (NewAmufa)this.GetComponent(typeof(NewAmufa));
            component.setWalkSpeed(this.skillSpeed[n - 1]);
        }
    }

    public virtual void skillJumpUp(int n)
    {
        if (this.skillJumpLv == n - 1)
        {
            this.skillJumpLv = n;
            NewAmufa component = (NewAmufa)this.GetComponent(typeof(NewAmufa));
            component.setJumpSpeed(this.skillJump[n - 1]);
        }
    }

    /// <summary>
    /// The box table holds floats that are truncated to int before use, so 2.9 becomes 2.
    /// </summary>
    public virtual void skillBoxUp(int n)
    {
        if (this.skillBoxLv == n - 1)
        {
            this.skillBoxLv = n;
            ((NewAmufa)this.GetComponent(typeof(NewAmufa))).setCanExistBoxNum((int)this.skillBox[n - 1]);
        }
    }

    /// <summary>
    /// Records the level with no NewAmufa call; the level is read back through getSkillGemALv.
    /// </summary>
    public virtual void skillGemAUp(int n)
    {
        if (this.skillGemALv == n - 1)
        {
            this.skillGemALv = n;
        }
    }

    public virtual void skillPsiUp(int n)
    {
        if (this.skillPsiLv == n - 1)
        {
            this.skillPsiLv = n;
            NewAmufa component = (NewAmufa)this.GetComponent(typeof(NewAmufa));
            component.setPsiPower((int)this.skillPsi[n - 1]);
        }
    }

    public virtual void skillGemDUp(int n)
    {
        if (this.skillGemDLv == n - 1)
        {
            this.skillGemDLv = n;
        }
    }

    public virtual int getSkillSpeedLv()
    {
        return this.skillSpeedLv;
    }

    public virtual int getSkillJumpLv()
    {
        return this.skillJumpLv;
    }

    public virtual int getSkillBoxLv()
    {
        return this.skillBoxLv;
    }

    public virtual int getSkillGemALv()
    {
        return this.skillGemALv;
    }

    public virtual int getSkillPsiLv()
    {
        return this.skillPsiLv;
    }

    public virtual int getSkillGemDLv()
    {
        return this.skillGemDLv;
    }

    /// <summary>
    /// Reads the cost of gem kind n for level lv; lv 0 gives a negative index for n below 4 and
    /// throws IndexOutOfRangeException.
    /// </summary>
    public virtual int getNeedSpeedUp(int n, int lv)
    {
        return this.needSpeedUp[n + (lv - 1) * 4];
    }

    public virtual int getNeedJumpUp(int n, int lv)
    {
        return this.needJumpUp[n + (lv - 1) * 4];
    }

    public virtual int getNeedBoxUp(int n, int lv)
    {
        return this.needBoxUp[n + (lv - 1) * 4];
    }

    public virtual int getNeedGemAUp(int n, int lv)
    {
        return this.needGemAUp[n + (lv - 1) * 4];
    }

    public virtual int getNeedPsiUp(int n, int lv)
    {
        return this.needPsiUp[n + (lv - 1) * 4];
    }

    public virtual int getNeedGemDUp(int n, int lv)
    {
        return this.needGemDUp[n + (lv - 1) * 4];
    }

    /// <summary>
    /// n picks the cost table in the order speed, jump, box, GemA, psi, GemD, and any other n
    /// returns false. Returns true only when each of the four costs for level lv is no more than
    /// getGemHoldNum for that gem kind; no gems are taken and no level changes here.
    /// </summary>
    public virtual bool SkillLvUp(int n, int lv)
    {
        int num = 0;
        bool flag = true;
        switch (n)
        {
            case 0:
                for (num = 0; num < 4; num++)
                {
                    // A shortfall clears flag but the loop still checks the remaining kinds; costs
                    // 1, 0, 2, 0 against holdings 1, 5, 1, 9 fail on kind 2.
                    if (this.needSpeedUp[num + (lv - 1) * 4] > ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGemHoldNum(num))
                    {
                        flag = false;
                    }
                }
                return flag;

            case 1:
                for (num = 0; num < 4; num++)
                {
                    if (this.needJumpUp[num + (lv - 1) * 4] > ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGemHoldNum(num))
                    {
                        flag = false;
                    }
                }
                return flag;

            case 2:
                for (num = 0; num < 4; num++)
                {
                    if (this.needBoxUp[num + (lv - 1) * 4] > ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGemHoldNum(num))
                    {
                        flag = false;
                    }
                }
                return flag;

            case 3:
                for (num = 0; num < 4; num++)
                {
                    if (this.needGemAUp[num + (lv - 1) * 4] > ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGemHoldNum(num))
                    {
                        flag = false;
                    }
                }
                return flag;

            case 4:
                for (num = 0; num < 4; num++)
                {
                    if (this.needPsiUp[num + (lv - 1) * 4] > ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGemHoldNum(num))
                    {
                        flag = false;
                    }
                }
                return flag;

            case 5:
                for (num = 0; num < 4; num++)
                {
                    if (this.needGemDUp[num + (lv - 1) * 4] > ((NewAmufa)this.GetComponent(typeof(NewAmufa))).getGemHoldNum(num))
                    {
                        flag = false;
                    }
                }
                return flag;

            default:
                return false;
        }
    }
}
