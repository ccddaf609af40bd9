/*
 * Gives the caster an AddDemageBuff whose duration grows with skill level and whose bonus grows
 * with both level and stack count. The instance that Cast is called on works as a template: each
 * cast builds a new instance carrying the count and the template's level, and Create starts it.
 * ProcessEffect then applies the buff once and destroys that instance.
 */
using Framework;
using UnityEngine;

public class DefenseFireSkill:BaseSkill
{
	/// <summary>
	/// Stack count from Cast. The object initializer sets it only after the constructor has run, so
	/// the description text is built with 1.
	/// </summary>
	private int count = 1;

	public DefenseFireSkill()
	{
		this.SetId(SkillConst.Defense_Fire_ID);
		this.SetTexturePath("DefenseFireIcon");
		this.SetSkillDetails(string.Format(SkillConst.Defense_Fire_Description, this.GetAddDemageTime(), this.GetDemageValue() * 100f));
		this.SetSkillRank(SkillRank.Combe);
		this.SetSkillType(SkillType.Defense);
		this.SetAIAttackPower(0);
		this.SetLevelPrice(SkillConst.Defense_Fire_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		DefenseFireSkill defenseFireSkill = new DefenseFireSkill
		{
			count = count
		};
		defenseFireSkill.SetCaster(controlBase);
		defenseFireSkill.SetSkillLevel(this.GetSkillLevel());
		defenseFireSkill.Create();
	}

	public override void ProcessEffect()
	{
		BuffUtil.TakeBuff(this.GetCaster(), new AddDemageBuff(this.GetCaster(), this.GetAddDemageTime(), this.GetDemageValue()));
		this.Destroy();
	}

	private float GetAddDemageTime()
	{
		return SkillConst.Defense_Fire_Last_Time + (this.CaculateSkillLevel() - 1) * SkillConst.Defense_Fire_LevelUp_Add_Last_Time;
	}

	private float GetDemageValue()
	{
		float demageValue = 0f;
		// Adds one level-scaled bonus per stack. For example, count 2 at level 1 gives twice the
		// base bonus, and count 0 gives 0.
		for (int i = 0; i < this.count; i++)
		{
			demageValue += SkillConst.Defense_Fire_Increase_Demage + (this.CaculateSkillLevel() - 1) * SkillConst.Defense_Fire_LevelUp_Add_Increase_Demage;
		}
		return demageValue;
	}
}
