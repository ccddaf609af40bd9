/*
 * Heals the caster by a level-scaled percentage and plays a hit effect on its body. Unlike the
 * stacked skills, Cast ignores the count argument, so the new instance only copies the caster and
 * level, and every cast heals by the same amount.
 */
using Framework;
using UnityEngine;

public class DefenseLowSkill:BaseSkill
{
	public DefenseLowSkill()
	{
		this.SetId(SkillConst.Defense_Low_ID);
		this.SetTexturePath("DefenseLowIcon");
		this.SetSkillDetails(string.Format(SkillConst.Defense_Low_Description, this.CaculateCure() * 100f));
		this.SetSkillRank(SkillRank.None);
		this.SetSkillType(SkillType.Defense);
		this.SetAIAttackPower(SkillConst.Defense_Low_AI_Demage);
		this.SetLevelPrice(SkillConst.Defense_Low_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		DefenseLowSkill defenseLowSkill = new DefenseLowSkill();
		defenseLowSkill.SetCaster(controlBase);
		defenseLowSkill.SetSkillLevel(this.GetSkillLevel());
		defenseLowSkill.Create();
	}

	public override void ProcessEffect()
	{
		EffectUtils.TakeEffect(this.GetCaster(), "SkillEffect/HitEffect/DefenseLow", ControlSkeletonEnum.Body);
		// The percentage goes in the third argument, with 0 in the second.
		CureUtil.TakeCure(this.GetCaster(), 0, this.CaculateCure());
		this.Destroy();
	}

	private float CaculateCure()
	{
		// Level 3 gives 0.2.
		return SkillConst.Defense_Low_Cure_Percentage + (this.CaculateSkillLevel() - 1) * SkillConst.Defense_Low_LevelUp_Add_Cure_percentage;
	}
}
