/*
 * Gives the caster a SuckBuff whose duration scales with stack count and whose strength scales
 * with level only. Cast creates the working instance with the count. ProcessEffect applies the
 * buff once and destroys the instance.
 */
using Framework;
using UnityEngine;

public class WaterDefenseSkill:BaseSkill
{
	private bool isGetCure;

	/// <summary>
	/// Defaults to 0, unlike the other skills, so the constructor's description is built with no
	/// stacks.
	/// </summary>
	private int count;

	public WaterDefenseSkill()
	{
		this.SetId(SkillConst.Water_Defense_ID);
		this.SetTexturePath("WaterDefenseIcon");
		this.SetSkillDetails(string.Format(SkillConst.Water_Defense_Description, this.GetSuckTime(), this.CaculateSuckValue() * 100f));
		this.SetSkillRank(SkillRank.High);
		this.SetSkillType(SkillType.Defense);
		this.SetAIAttackPower(SkillConst.Water_Defense_AI_DEMAGE);
		this.SetLevelPrice(SkillConst.Water_Defense_Level_Price);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		WaterDefenseSkill waterDefenseSkill = new WaterDefenseSkill
		{
			count = count
		};
		waterDefenseSkill.SetCaster(controlBase);
		waterDefenseSkill.SetSkillLevel(this.GetSkillLevel());
		waterDefenseSkill.Create();
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void ProcessEffect()
	{
		BuffUtil.TakeBuff(this.GetCaster(), new SuckBuff(this.GetCaster(), this.GetSuckTime(), this.CaculateSuckValue()));
		this.Destroy();
	}

	private float CaculateSuckValue()
	{
		// Not multiplied by count, so stacking only lengthens the buff.
		return SkillConst.Water_Defense_Suck + (this.CaculateSkillLevel() - 1) * SkillConst.Water_Defense_LevelUp_Add_Suck;
	}

	private float GetSuckTime()
	{
		// With count 0, as when the constructor builds the description, the base time is returned
		// with no level bonus. Otherwise each stack adds a level-scaled time, so count 2 gives
		// twice the per-stack time.
		float suckTime = (this.count != 0) ? 0 : SkillConst.Water_Defense_Last_Time;
		for (int i = 0; i < this.count; i++)
		{
			suckTime += SkillConst.Water_Defense_Last_Time + (this.CaculateSkillLevel() - 1) * SkillConst.Water_Defense_LevelUp_Add_Last_Time;
		}
		return suckTime;
	}
}
