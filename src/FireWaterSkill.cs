/*
 * Hits every opposing unit once, with damage falling off in the order of UnitManager's list. Cast
 * creates the working instance, plays a fixed effect and starts the skill. ProcessEffect deals all
 * the damage in one call and destroys the instance.
 */
using System.Collections.Generic;
using Framework;
using UnityEngine;

public class FireWaterSkill:BaseSkill
{
	private int count = 1;

	public FireWaterSkill()
	{
		this.SetId(SkillConst.Fire_Water_ID);
		this.SetTexturePath("FireWaterIcon");
		// No values are passed, so the description does not reflect level or count.
		this.SetSkillDetails(string.Format(SkillConst.Fire_Water_Description));
		this.SetSkillRank(SkillRank.Combe);
		this.SetSkillType(SkillType.Attack);
		this.SetAIAttackPower(SkillConst.Fire_Water_AI_DEMAGE);
		this.SetLevelPrice(SkillConst.Fire_Water_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		FireWaterSkill fireWaterSkill = new FireWaterSkill
		{
			count = count
		};
		fireWaterSkill.SetCaster(controlBase);
		fireWaterSkill.SetSkillLevel(this.GetSkillLevel());
		fireWaterSkill.Create();
		ResourceManager.Instance.LoadEffect("SkillEffect/HitEffect/FireWater", Vector3.up * 1.8f, Quaternion.identity);
	}

	public override void ProcessEffect()
	{
		List<ControlBase> againstUnits = SingletonMono<UnitManager>.Instance.GetAgainstUnit(this.GetCaster());
		// Falloff multiplier for the next target: 1, 0.8, 0.6 and 0.4, then held at 0.2 by the
		// clamp for the fifth and later units.
		float demageRatio = 1f;
		for (int i = 0; i < againstUnits.Count; i++)
		{
			ControlBase controlBase = againstUnits[i];
			EffectUtils.TakeEffect(controlBase, "SkillEffect/HitEffect/FireLow", ControlSkeletonEnum.Body);
			// Damage is recomputed for each target and truncated after applying the ratio. For
			// example, 150 × 0.8 gives 120.
			DemageUtil.TakeDemage(controlBase, this.GetCaster(), (int)(this.CaculateDemage() * demageRatio), this.GetId(), false, 0);
			demageRatio = Mathf.Clamp(demageRatio - 0.2f, 0.2f, 1f);
		}
		this.Destroy();
	}

	public override int GetAIAttackPower()
	{
		return this.aiAttackPower + (int)((float)this.aiAttackPower * (this.CaculateSkillLevel() - 1) * SkillConst.Fire_Water_LevelUp_Add_Attack);
	}

	private int CaculateDemage()
	{
		int demage = 0;
		for (int i = 0; i < this.count; i++)
		{
			int stackDemage = SkillConst.Fire_Water_Attack + (int)(SkillConst.Fire_Water_Attack * (SkillConst.Fire_Water_LevelUp_Add_Attack * (this.CaculateSkillLevel() - 1)));
			if (this.GetCaster() != null)
			{
				stackDemage = (int)(this.GetCaster().attackParam * stackDemage);
			}
			demage += stackDemage;
		}
		return demage;
	}

	public override int GetAttack()
	{
		return this.CaculateDemage();
	}
}
