/*
 * Defines a defense skill that heals its caster. A cast makes a fresh copy of the skill with the
 * same level as the caster's low-tier defense skill. Player casts look that skill up with
 * GetSkill, and enemy casts look it up with GetEnemySkill. ProcessEffect plays a body effect on
 * the caster, applies the cure and then destroys the instance.
 */
using UnityEngine;

public class DefenseMiddleSkill : BaseSkill
{
    public DefenseMiddleSkill()
    {
        SetId(SkillConst.Defense_Middle_ID);
        SetTexturePath("DefenseMiddleIcon");
        SetSkillDetails(SkillConst.Defense_Middle_Description);
        SetSkillRank(SkillRank.Middle);
        SetSkillType(SkillType.Defense);
        SetAIAttackPower(0);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        ISkill enemyDefenseLow = SingletonMono<SkillManager>.Instance.GetEnemySkill(SkillConst.Defense_Low_ID);
        DefenseMiddleSkill def = new DefenseMiddleSkill();
        // Caster and level are set on the new instance before Create; the template this method
        // runs on is left unchanged.
        def.SetCaster(controlBase);
        def.SetSkillLevel(enemyDefenseLow.GetSkillLevel());
        def.Create();
    }

    public override void Cast(ControlBase controlBase, int count)
    {
        ISkill playerDefenseLow = SingletonMono<SkillManager>.Instance.GetSkill(SkillConst.Defense_Low_ID);
        DefenseMiddleSkill def = new DefenseMiddleSkill();
        def.SetCaster(controlBase);
        def.SetSkillLevel(playerDefenseLow.GetSkillLevel());
        def.Create();
    }

    public override void ProcessEffect()
    {
        EffectUtils.TakeEffect(GetCaster(), "SkillEffect/HitEffect/DefenseMiddle", ControlSkeletonEnum.Body);
        CureUtil.TakeCure(GetCaster(), 0, CaculateCure());
        Destroy();
    }
    private float CaculateCure()
    {
        // The low-tier cure grows by one step per level above 1 and is then scaled by the
        // middle-tier factor. At level 1 it is exactly Defense_Low_Cure_Percentage *
        // Defense_Middle_Cure_Percentage.
        return (SkillConst.Defense_Low_Cure_Percentage + (CaculateSkillLevel() - 1) * SkillConst.Defense_Low_LevelUp_Add_Cure_percentage) * SkillConst.Defense_Middle_Cure_Percentage;
    }
}
