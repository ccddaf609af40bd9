/*
 * Lands a delayed strike on every opposing unit that deals count-scaled damage and applies a slow.
 * The slow's duration scales with level, while its value compounds with each stack. Cast builds
 * the working instance and spawns the effect, mirrored to the caster's facing and timed to the
 * slow's duration. ProcessEffect waits out the half-second delay, then hits every target once and
 * destroys the instance.
 */
using System.Collections.Generic;
using Framework;
using UnityEngine;

public class WaterStoneSkill:BaseSkill
{
	/// <summary>
	/// Remaining wait before the hit. The constructor sets it to 0.5, and each ProcessEffect call
	/// reduces it.
	/// </summary>
	private float demageDelay;

	private int count = 1;

	public WaterStoneSkill()
	{
		this.SetId(SkillConst.Water_Stone_ID);
		this.SetTexturePath("WaterStoneIcon");
		this.SetSkillDetails(string.Format(SkillConst.Water_Stone_Description, this.CaculateDecreaseSpeedTime(), (SkillConst.Water_Stone_Decrease_Speed + (this.CaculateSkillLevel() - 1) * SkillConst.Water_Stone_LevelUp_Add_Decrease_Speed) * 100f));
		this.SetSkillRank(SkillRank.High);
		this.SetSkillType(SkillType.Attack);
		this.SetAIAttackPower(SkillConst.Water_Stone_AI_DEMAGE);
		this.SetLevelPrice(SkillConst.Water_Stone_Level_Price);
		this.demageDelay = 0.5f;
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		WaterStoneSkill waterStoneSkill = new WaterStoneSkill();
		waterStoneSkill.count = count;
		waterStoneSkill.SetCaster(controlBase);
		waterStoneSkill.SetSkillLevel(this.GetSkillLevel());
		waterStoneSkill.Create();
		GameObject effect = ResourceManager.Instance.LoadEffect("SkillEffect/HitEffect/WaterStone", Vector3.up * 1.6f, Quaternion.identity);
		effect.transform.localScale = new Vector3(effect.transform.localScale.x * Mathf.Sign(waterStoneSkill.GetCaster().transform.localScale.x), effect.transform.localScale.y, effect.transform.localScale.z);
		// Uses the template's duration, which matches the instance's because the duration ignores
		// count.
		effect.GetComponent<WaterStoneEffect>().SetDestroy(this.CaculateDecreaseSpeedTime());
	}

	public override void ProcessEffect()
	{
		// Until the elapsed frame time has used up the delay, the skill stays alive and does
		// nothing.
		this.demageDelay -= Time.deltaTime;
		if (this.demageDelay > 0f)
		{
			return;
		}
		List<ControlBase> againstUnits = SingletonMono<UnitManager>.Instance.GetAgainstUnit(this.GetCaster());
		for (int i = 0; i < againstUnits.Count; i++)
		{
			ControlBase controlBase = againstUnits[i];
			DemageUtil.TakeDemage(controlBase, this.GetCaster(), this.CaculateDemage(), this.GetId(), false, 0);
			BuffUtil.TakeBuff(controlBase, new DecreaseSpeedBuff(controlBase, this.CaculateDecreaseSpeedTime(), this.CaculateDecreaseSpeedValue()));
		}
		this.Destroy();
	}

	/// <summary>
	/// Adds the level bonus to the base AI power, truncated to int.
	/// </summary>
	public override int GetAIAttackPower()
	{
		return this.aiAttackPower + (int)((float)this.aiAttackPower * (this.CaculateSkillLevel() - 1) * SkillConst.Water_Stone_LevelUp_Add_Attack);
	}

	private int CaculateDemage()
	{
		int demage = 0;
		for (int i = 0; i < this.count; i++)
		{
			int stackDemage = SkillConst.Water_Stone_Attack + (int)(SkillConst.Water_Stone_Attack * (SkillConst.Water_Stone_LevelUp_Add_Attack * (this.CaculateSkillLevel() - 1)));
			if (this.GetCaster() != null)
			{
				stackDemage = (int)(this.GetCaster().attackParam * stackDemage);
			}
			demage += stackDemage;
		}
		return demage;
	}

	private float CaculateDecreaseSpeedValue()
	{
		// Level-raised slow fraction for a single stack.
		float decreaseSpeed = SkillConst.Water_Stone_Decrease_Speed + (this.CaculateSkillLevel() - 1) * SkillConst.Water_Stone_LevelUp_Add_Decrease_Speed;
		// Returns the share left after stacking, compounded rather than added. A fraction of 0.3
		// with count 2 gives 0.7² = 0.49, and count 0 gives 1.
		return Mathf.Pow(1f - decreaseSpeed, this.count);
	}

	private float CaculateDecreaseSpeedTime()
	{
		return SkillConst.Water_Stone_Last_Time + SkillConst.Water_Stone_LevelUp_Add_Last_Time * (this.CaculateSkillLevel() - 1);
	}

	public override int GetAttack()
	{
		return this.CaculateDemage();
	}
}
