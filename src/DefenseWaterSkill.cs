/*
 * Defines a high-rank defense skill that gives its caster a damage-reduction buff. The buff's
 * strength grows with level, and its duration grows with both level and the count passed at cast
 * time. Enemy casts take the same path as player casts. Each cast copies this template's level
 * into a new instance that keeps the count, and ProcessEffect applies the buff and then destroys
 * that instance.
 */
using UnityEngine;

public class DefenseWaterSkill : BaseSkill
{
    /// <summary>
    /// This is the number of level-scaled durations that get added together. The initializer sets
    /// it to 1, so the description built in the constructor shows a single duration.
    /// </summary>
    private int count = 1;
    public DefenseWaterSkill()
    {
        SetId(SkillConst.Defense_Water_ID);
        SetTexturePath("DefenseWaterIcon");
        SetSkillDetails(string.Format(SkillConst.Defense_Water_Description, CaculateDecreaseDemageTime(), CaculateDecreaseDemage() * 100));
        SetSkillRank(SkillRank.High);
        SetSkillType(SkillType.Defense);
        SetAIAttackPower(0);
        SetLevelPrice(SkillConst.Defense_Water_Level_Price);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase, count);
    }
    public override void Cast(ControlBase controlBase, int count)
    {
        // The object initializer runs after the constructor, so this instance's description still
        // reflects count 1 while its buff uses the passed count.
        DefenseWaterSkill def = new DefenseWaterSkill() { count = count };
        def.SetCaster(controlBase);
        def.SetSkillLevel(GetSkillLevel());
        def.Create();
    }

    public override void ProcessEffect()
    {
        BuffUtil.TakeBuff(GetCaster(), new DecreaseDemageBuff(GetCaster(), CaculateDecreaseDemageTime(), CaculateDecreaseDemage()));
        Destroy();
    }
    private float CaculateDecreaseDemageTime()
    {
        float lastTime = 0;
        // One duration is added per count, so count 3 gives three times the single duration and a
        // count of 0 or less gives 0.
        for (int i = 0; i < count; i++)
        {
            float decreaseDamageTime = SkillConst.Defense_Water_Last_Time + SkillConst.Defense_Water_LevelUp_Add_Last_Time * (CaculateSkillLevel() - 1);
            lastTime += decreaseDamageTime;
        }

        return lastTime;
    }
    private float CaculateDecreaseDemage()
    {
        // The fraction is clamped to 0..1, so the reduction never exceeds full damage. The
        // constructor multiplies it by 100 to show it.
        return Mathf.Clamp01((SkillConst.Defense_Water_Decrease_Demage + (CaculateSkillLevel() - 1) * SkillConst.Defense_Water_LevelUp_Add_Decrease_Demage));
    }
}
