/*
 * Gives the caster a CounterAttackBuff whose duration and reflect percentage both scale with level
 * and stack count. Cast makes a new instance with the count and the template's level.
 * ProcessEffect applies the buff, logs the duration and destroys the instance.
 */
using Framework;
using UnityEngine;

public class FireDefenseSkill:BaseSkill
{
	private int count = 1;

	public FireDefenseSkill()
	{
		this.SetId(SkillConst.Fire_Defense_ID);
		this.SetTexturePath("FireDefenseIcon");
		this.SetSkillDetails(string.Format(SkillConst.Fire_Defense_Description, this.CaculateCastTime(), this.CaculatePercentage() * 100f));
		this.SetSkillRank(SkillRank.High);
		this.SetSkillType(SkillType.Defense);
		this.SetAIAttackPower(0);
		this.SetLevelPrice(SkillConst.Fire_Defense_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		FireDefenseSkill fireDefenseSkill = new FireDefenseSkill
		{
			count = count
		};
		fireDefenseSkill.SetCaster(controlBase);
		fireDefenseSkill.SetSkillLevel(this.GetSkillLevel());
		fireDefenseSkill.Create();
	}

	public override void ProcessEffect()
	{
		BuffUtil.TakeBuff(this.GetCaster(), new CounterAttackBuff(this.GetCaster(), this.CaculateCastTime(), this.CaculatePercentage()));
		Debug.Log("Cast Time:" + this.CaculateCastTime());
		this.Destroy();
	}

	public float CaculateCastTime()
	{
		// Multiplying once by count gives the same total as summing each stack, and count 0 yields
		// 0.
		return (SkillConst.Fire_Defense_Last_Time + (this.CaculateSkillLevel() - 1) * SkillConst.Fire_Defense_LevelUp_Add_Last_Time) * this.count;
	}

	public float CaculatePercentage()
	{
		float percentage = 0f;
		// Adds one level-scaled reflect share per stack, so count 2 doubles the percentage.
		for (int i = 0; i < this.count; i++)
		{
			percentage += SkillConst.Fire_Defense_Reflex + (this.CaculateSkillLevel() - 1) * SkillConst.Fire_Defense_LevelUp_Add_Reflex;
		}
		return percentage;
	}
}
