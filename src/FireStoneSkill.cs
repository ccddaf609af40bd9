/*
 * Drops a delayed strike on every opposing unit. After a short wait it deals count-scaled damage
 * and applies a burn whose per-tick damage is a level-scaled fraction of that hit. Cast builds the
 * working instance, spawns the effect mirrored to the caster's facing, and Create starts it.
 * ProcessEffect is then called repeatedly and does nothing until the delay has run out; after that
 * it hits once and destroys the instance.
 */
using System.Collections.Generic;
using Framework;
using UnityEngine;

public class FireStoneSkill:BaseSkill
{
	private int count = 1;

	/// <summary>
	/// Seconds still to wait before the hit; each ProcessEffect call reduces it.
	/// </summary>
	private float demageDelay = 1f;

	public FireStoneSkill()
	{
		this.SetId(SkillConst.Fire_Stone_ID);
		this.SetTexturePath("FireStoneIcon");
		this.SetSkillDetails(string.Format(SkillConst.Fire_Stone_Description, (SkillConst.Fire_Stone_LevelUp_Add_Last_Attack * (this.CaculateSkillLevel() - 1) + SkillConst.Fire_Stone_Last_Attack) * 100f, this.CaculateLastTime()));
		this.SetAttack(SkillConst.Fire_Stone_Attack);
		this.SetSkillRank(SkillRank.Combe);
		this.SetSkillType(SkillType.Attack);
		this.SetAIAttackPower(SkillConst.Fire_Stone_AI_DEMAGE);
		this.SetLevelPrice(SkillConst.Fire_Stone_Level_Price);
		this.demageDelay = 1f;
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		FireStoneSkill fireStoneSkill = new FireStoneSkill();
		fireStoneSkill.count = count;
		fireStoneSkill.SetCaster(controlBase);
		fireStoneSkill.SetSkillLevel(this.GetSkillLevel());
		fireStoneSkill.Create();
		GameObject effect = ResourceManager.Instance.LoadEffect("SkillEffect/HitEffect/FireStone", Vector3.up * 1.6f, Quaternion.identity);
		// Flips the effect horizontally when the caster's x scale is negative, so it faces the
		// same way as the caster.
		effect.transform.localScale = new Vector3(effect.transform.localScale.x * Mathf.Sign(fireStoneSkill.GetCaster().transform.localScale.x), effect.transform.localScale.y, effect.transform.localScale.z);
	}

	public override void ProcessEffect()
	{
		// Subtracts the elapsed frame time. While the remainder stays above zero, the skill stays
		// alive and nothing is hit.
		this.demageDelay -= Time.deltaTime;
		if (this.demageDelay > 0f)
		{
			return;
		}
		List<ControlBase> againstUnits = SingletonMono<UnitManager>.Instance.GetAgainstUnit(this.GetCaster());
		for (int i = 0; i < againstUnits.Count; i++)
		{
			ControlBase controlBase = againstUnits[i];
			EffectUtils.TakeEffect(controlBase, "SkillEffect/HitEffect/FireLow", ControlSkeletonEnum.Body);
			DemageUtil.TakeDemage(controlBase, this.GetCaster(), this.CaculateDemage(), this.GetId(), false, 0);
			// Burn duration is the fixed Fire_Stone_Last_Time and does not scale with level or
			// count.
			BuffUtil.TakeBuff(controlBase, new BurnBuff(controlBase, this.GetCaster(), this.CaculateLastTime(), this.GetId(), this.CaculateContinueDemage(), SkillConst.Fire_Stone_Last_Tick));
		}
		this.Destroy();
	}

	public override int GetAIAttackPower()
	{
		return this.aiAttackPower + (int)((float)this.aiAttackPower * (this.CaculateSkillLevel() - 1) * SkillConst.Fire_Stone_LevelUp_Add_Attack);
	}

	private int CaculateDemage()
	{
		int demage = 0;
		for (int i = 0; i < this.count; i++)
		{
			int stackDemage = SkillConst.Fire_Stone_Attack + (int)(SkillConst.Fire_Stone_Attack * (SkillConst.Fire_Stone_LevelUp_Add_Attack * (this.CaculateSkillLevel() - 1)));
			// When no caster is set, the per-stack value is used without the attackParam scaling.
			if (this.GetCaster() != null)
			{
				stackDemage = (int)(this.GetCaster().attackParam * stackDemage);
			}
			demage += stackDemage;
		}
		return demage;
	}

	private int CaculateContinueDemage()
	{
		// Reruns the damage sum and scales it by the level-raised fraction. For example, 200
		// damage with a 0.3 fraction gives 60, truncated to int.
		return (int)(this.CaculateDemage() * (SkillConst.Fire_Stone_LevelUp_Add_Last_Attack * (this.CaculateSkillLevel() - 1) + SkillConst.Fire_Stone_Last_Attack));
	}

	private float CaculateLastTime()
	{
		return SkillConst.Fire_Stone_Last_Time;
	}

	/// <summary>
	/// Reports the same count-scaled, attackParam-scaled damage that ProcessEffect deals.
	/// </summary>
	public override int GetAttack()
	{
		return this.CaculateDemage();
	}
}
