/*
 * Fires a projectile that deals full damage to the first unit it reaches and splashes every other
 * opposing unit for a level-scaled fraction of that damage. Cast builds the working instance,
 * instantiates its SkillMono prefab at the caster facing the caster's direction, links the two,
 * calls Create, and then sets the projectile's velocity. ProcessEffect does nothing until
 * GetEffectUnit holds at least one unit. It then resolves the hit and the splash in one pass and
 * destroys the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Framework;
using UnityEngine;

public class WaterFireSkill:BaseSkill
{
	private int count = 1;

	public WaterFireSkill()
	{
		this.SetId(SkillConst.Water_Fire_ID);
		this.SetTexturePath("WaterFireIcon");
		this.SetSkillDetails(string.Format(SkillConst.Water_Fire_Description, (SkillConst.Water_Fire_Sputtering + (this.CaculateSkillLevel() - 1) * SkillConst.Water_Fire_LevelUp_Add_Sputtering) * 100f));
		this.SetSkillRank(SkillRank.High);
		this.SetSkillType(SkillType.Attack);
		this.SetAIAttackPower(SkillConst.Water_Fire_AI_DEMAGE);
		this.SetLevelPrice(SkillConst.Water_Fire_Level_Price);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		WaterFireSkill waterFireSkill = new WaterFireSkill();
		waterFireSkill.count = count;
		waterFireSkill.SetCaster(controlBase);
		waterFireSkill.SetSkillLevel(this.GetSkillLevel());
		// The prefab path joins the effect prefix to this skill's texture path.
		SkillMono skillMono = ResourceManager.Instance.LoadSKill(WaterFireSkill.EffectPrefixPath + this.GetTexturePath());
		Vector3 position = waterFireSkill.GetCaster().transform.position + waterFireSkill.GetCaster().transform.right * 0.01f + waterFireSkill.GetCaster().transform.up * 0.1f;
		// Z rotation is 0 when the caster's x scale is positive and -180 when it is negative,
		// which turns the projectile to the caster's facing.
		waterFireSkill.SetSkillMono(UnityEngine.Object.Instantiate<SkillMono>(skillMono, position, Quaternion.Euler(0f, 0f, (Mathf.Sign(waterFireSkill.GetCaster().transform.localScale.x) - 1f) * 90f)));
		// The SkillMono is linked back to the skill before Create runs.
		waterFireSkill.GetSkillMono().SetSkill(waterFireSkill);
		waterFireSkill.Create();
		// Moves at 3 units per second along the caster's right axis.
		waterFireSkill.GetSkillMono().GetComponent<Rigidbody>().velocity = waterFireSkill.GetCaster().transform.right * 3f;
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void ProcessEffect()
	{
		// Until a unit is recorded, the call returns and the projectile keeps flying.
		if (this.GetEffectUnit().Count > 0)
		{
			// Only the first recorded unit takes the direct hit; any other recorded units are not
			// hit directly here.
			ControlBase controlBase = this.GetEffectUnit().First<ControlBase>();
			DemageUtil.TakeDemage(controlBase, this.GetCaster(), this.CaculateDemage(), this.GetId(), false, 0);
			EffectUtils.TakeEffect(controlBase, "SkillEffect/HitEffect/WaterFire", ControlSkeletonEnum.Body);
			// Splash reaches all other opposing units, regardless of distance.
			List<ControlBase> splashUnits = this.CaculateEffectUnit(controlBase);
			for (int i = 0; i < splashUnits.Count; i++)
			{
				ControlBase splashUnit = splashUnits[i];
				EffectUtils.TakeEffect(splashUnit, "SkillEffect/HitEffect/WaterLowHit", ControlSkeletonEnum.Body);
				DemageUtil.TakeDemage(splashUnit, this.GetCaster(), this.CaculateSputteringDemage(), this.GetId(), false, 0);
				EffectUtils.TakeEffect(splashUnit, "SkillEffect/HitEffect/WaterFireSputtering", ControlSkeletonEnum.Body);
			}
			this.Destroy();
		}
	}

	private List<ControlBase> CaculateEffectUnit(ControlBase controlBase)
	{
		List<ControlBase> splashUnits = new List<ControlBase>();
		List<ControlBase> againstUnits = SingletonMono<UnitManager>.Instance.GetAgainstUnit(this.GetCaster());
		for (int i = 0; i < againstUnits.Count; i++)
		{
			ControlBase againstUnit = againstUnits[i];
			// The reference comparison leaves out the unit that took the direct hit, so it is not
			// damaged twice.
			if (againstUnit != controlBase)
			{
				splashUnits.Add(againstUnit);
			}
		}
		return splashUnits;
	}

	public override int GetAIAttackPower()
	{
		return this.aiAttackPower + (int)((float)this.aiAttackPower * (this.CaculateSkillLevel() - 1) * SkillConst.Water_Fire_LevelUp_Add_Attack);
	}

	private int CaculateDemage()
	{
		int demage = 0;
		for (int i = 0; i < this.count; i++)
		{
			int stackDemage = SkillConst.Water_Fire_Attack + (int)(SkillConst.Water_Fire_Attack * ((this.CaculateSkillLevel() - 1) * SkillConst.Water_Fire_LevelUp_Add_Attack));
			if (this.GetCaster() != null)
			{
				stackDemage = (int)(this.GetCaster().attackParam * stackDemage);
			}
			demage += stackDemage;
		}
		return demage;
	}

	private int CaculateSputteringDemage()
	{
		// For example, direct damage of 200 with a 0.3 fraction gives 60 to each splashed unit.
		return (int)(this.CaculateDemage() * (SkillConst.Water_Fire_Sputtering + (this.CaculateSkillLevel() - 1) * SkillConst.Water_Fire_LevelUp_Add_Sputtering));
	}

	public override int GetAttack()
	{
		return this.CaculateDemage();
	}
}
