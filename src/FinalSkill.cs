/*
 * Hits every opposing unit once with damage scaled by level and count, then stuns and burns each
 * one for a duration that also scales with count. Cast creates the working instance, spawns the
 * visual effect and times its removal to that instance's duration. ProcessEffect applies
 * everything in one pass. For a caster tagged GamePlayer it also passes the count to SkillManager
 * before destroying itself.
 */
using System.Collections.Generic;
using Framework;
using UnityEngine;

public class FinalSkill:BaseSkill
{
	private int count = 1;

	public FinalSkill()
	{
		this.SetId(SkillConst.Final_Skill_ID);
		this.SetTexturePath("FinalSkillIcon");
		this.SetSkillDetails(string.Format(SkillConst.Final_Skill_Description, this.CaculateLastTime(), this.CaculateSkillLevel() * SkillConst.Final_Skill_Last_Attack * 100f));
		this.SetSkillRank(SkillRank.Final);
		this.SetSkillType(SkillType.Attack);
		this.SetAIAttackPower(SkillConst.Final_Skill_AI_Demage);
		this.SetAttack(SkillConst.Final_Skill_Attack);
		this.SetLevelPrice(SkillConst.Final_Skill_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		FinalSkill finalSkill = new FinalSkill();
		finalSkill.count = count;
		finalSkill.SetCaster(controlBase);
		finalSkill.SetSkillLevel(this.GetSkillLevel());
		finalSkill.Create();
		UnityEngine.GameObject go = ResourceManager.Instance.LoadEffect("SkillEffect/HitEffect/FinalSkill", Vector3.up * 2f, Quaternion.identity);
		// Uses the new instance, so the effect's lifetime matches the stacked duration rather than
		// the template's count of 1.
		go.GetComponent<FinalSkillEffect>().SetDestroy(finalSkill.CaculateLastTime());
	}

	public override void ProcessEffect()
	{
		List<ControlBase> againstUnits = SingletonMono<UnitManager>.Instance.GetAgainstUnit(this.GetCaster());
		for (int i = 0; i < againstUnits.Count; i++)
		{
			ControlBase controlBase = againstUnits[i];
			DemageUtil.TakeDemage(controlBase, this.GetCaster(), this.CaculateDemage(), this.GetId(), false, 0);
			BuffUtil.TakeBuff(controlBase, new DizzyBuff(controlBase, this.CaculateLastTime()));
			// The burn's per-tick damage comes from CaculateLastDemage, which reruns the full
			// damage sum for each target.
			BuffUtil.TakeBuff(controlBase, new BurnBuff(controlBase, this.GetCaster(), this.CaculateLastTime(), this.GetId(), this.CaculateLastDemage(), SkillConst.Final_Skill_Time_Tick));
		}
		// Runs once, after all targets are processed, and passes on this cast's stack count.
		this.GiveComboSkill();
		this.Destroy();
	}

	public override int GetAIAttackPower()
	{
		// Adds the level bonus to the base AI power. With base 100, level 3 and a factor of 0.5,
		// this gives 100 + (int)(100 × 1.0) = 200.
		return this.aiAttackPower + (int)((float)this.aiAttackPower * ((this.CaculateSkillLevel() - 1) * SkillConst.Final_Skill_LevelUp_Add_Attack));
	}

	private int CaculateDemage()
	{
		int demage = 0;
		for (int i = 0; i < this.count; i++)
		{
			// Per stack, the base attack gets its truncated level bonus and is then scaled by the
			// caster's attackParam and truncated again. For example, base 100, level 2, factor 0.5
			// and attackParam 1.2 give 150, then 180, and count 2 doubles that to 360. A caster
			// must be set before this runs.
			int stackDemage = SkillConst.Final_Skill_Attack + (int)(SkillConst.Final_Skill_Attack * ((this.CaculateSkillLevel() - 1) * SkillConst.Final_Skill_LevelUp_Add_Attack));
			stackDemage = (int)(this.GetCaster().attackParam * stackDemage);
			demage += stackDemage;
		}
		return demage;
	}

	private int CaculateLastDemage()
	{
		return (int)(this.CaculateDemage() * SkillConst.Final_Skill_Last_Attack);
	}

	private float CaculateLastTime()
	{
		float lastTime = 0f;
		for (int i = 0; i < this.count; i++)
		{
			lastTime += SkillConst.Final_Skill_Time + (this.CaculateSkillLevel() - 1) * SkillConst.Final_Skill_LevelUp_Add_Time;
		}
		return lastTime;
	}

	private void GiveComboSkill()
	{
		if (this.GetCaster().tag == "GamePlayer")
		{
			Debug.LogError("GiveComboSkill");
			SingletonMono<SkillManager>.Instance.FinalSkillGift(this.count);
		}
	}

	public override int GetAttack()
	{
		return this.AttackPower;
	}
}
