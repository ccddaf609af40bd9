/*
 * Carries a flag that buffs such as DizzyBuff set to true to request a skill-queue reset.
 */
using UnityEngine;

public class CastSkillProcessorData
{
    public bool resetSkillQueue;

    public CastSkillProcessorData(bool resetSkillQueue)
    {
        this.resetSkillQueue = resetSkillQueue;
    }
}
