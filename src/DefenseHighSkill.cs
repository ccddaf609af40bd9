/*
 * Grants the caster an InvincibleBuff whose duration is summed over the stack count passed to
 * Cast. Cast builds a fresh instance with that count and the template's level. ProcessEffect
 * applies the buff once, then destroys the instance.
 */
using Framework;
using UnityEngine;

public class DefenseHighSkill:BaseSkill
{
	private int count = 1;

	public DefenseHighSkill()
	{
		this.SetId(SkillConst.Defense_High_ID);
		this.SetTexturePath("DefenseHighIcon");
		this.SetSkillDetails(string.Format(SkillConst.Defense_High_Description, this.GetInvincibleTime()));
		this.SetSkillRank(SkillRank.Combe);
		this.SetSkillType(SkillType.Defense);
		this.SetAIAttackPower(SkillConst.Defense_High_AI_Attack_Power);
		this.SetLevelPrice(SkillConst.Defense_High_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		DefenseHighSkill defenseHighSkill = new DefenseHighSkill
		{
			count = count
		};
		defenseHighSkill.SetCaster(controlBase);
		defenseHighSkill.SetSkillLevel(this.GetSkillLevel());
		defenseHighSkill.Create();
	}

	public override void ProcessEffect()
	{
		BuffUtil.TakeBuff(this.GetCaster(), new InvincibleBuff(this.GetCaster(), this.GetInvincibleTime()));
		this.Destroy();
	}

	private float GetInvincibleTime()
	{
		float invincibleTime = 0f;
		// Each stack adds the level-scaled time, so count 3 triples the single-stack duration. The
		// total is logged on every call, including the call made for the constructor's
		// description.
		for (int i = 0; i < this.count; i++)
		{
			invincibleTime += SkillConst.Defense_High_Time + (this.CaculateSkillLevel() - 1) * SkillConst.Defense_High_LevelUp_Time;
		}
		Debug.Log("Invincible time:" + invincibleTime);
		return invincibleTime;
	}
}
