/*
 * GetDemage-type positive buff with infinite rest time that acts as a shield. Hits from the two
 * listed fire skill IDs keep their damage, while any other hit has its whole damage moved into
 * shieldDemage and demage set to zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IgnoreFireShieldBuff : BuffBase
{
    /// <summary>
    /// Skill IDs that pass the shield, filled once in the constructor.
    /// </summary>
    List<int> ignoreSkillList = new List<int>();

    public IgnoreFireShieldBuff(ControlBase controlBase) : base(controlBase, BuffType.GetDemage, BuffEffectType.PositiveBuff | BuffEffectType.IgnoreShield, BuffCoverType.StandAlone, float.PositiveInfinity)
    {
        ignoreSkillList.Add(SkillConst.Fire_Low_ID);
        ignoreSkillList.Add(SkillConst.Fire_Middle_ID);
    }

    public override int GetPriority()
    {
        return 0;
    }

    public override object ProcessBuffEffect(object data)
    {
        DemageProcessorData demageProcessorData = (DemageProcessorData)data;
        int skillId = demageProcessorData.skillId;
        int demage = demageProcessorData.demage;

        if (ignoreSkillList.Contains(skillId))
        {
            demageProcessorData.demage = demage;
        }
        else
        {
            // demage was copied before being zeroed, so shieldDemage gets the full original
            // amount: 40 becomes 0 damage and 40 shield damage. shieldDemage is overwritten, not
            // added to.
            demageProcessorData.demage = 0;
            demageProcessorData.shieldDemage = demage;
        }

        return data;
    }

    public override Type GetAnimationType()
    {
        return typeof(NoneBuffAnimation);
    }
}
