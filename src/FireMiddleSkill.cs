/*
 * Defines the middle-tier fire attack. It fires the same kind of projectile as the low-tier fire
 * skill and reuses that skill's formulas and constants. A cast takes its level from the caster's
 * low-tier fire skill: player casts look it up with GetSkill, and enemy casts with GetEnemySkill.
 * A new instance is created, its projectile is spawned and linked back to it, and the projectile
 * is set moving. On a hit, ProcessEffect damages and burns the first unit touched and nearby
 * opposing units up to the low-tier target cap. Direct damage, burn damage and AI power are each
 * scaled by Fire_Middle_Attack_Percentage.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 火焰技能
/// </summary>
public class FireMiddleSkill : BaseSkill
{
    public FireMiddleSkill()
    {
        SetId(SkillConst.Fire_Middle_ID);
        SetTexturePath("FireMiddleIcon");
        SetSkillDetails(SkillConst.Fire_Middle_Description);
        SetSkillRank(SkillRank.Middle);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Fire_Low_AI_DEMAGE);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        ISkill enemyFireLow = SingletonMono<SkillManager>.Instance.GetEnemySkill(SkillConst.Fire_Low_ID);
        ISkill fire = new FireMiddleSkill();
        fire.SetCaster(controlBase);
        // The level comes from the enemy's low-tier fire skill, so both tiers stay at the same
        // level.
        fire.SetSkillLevel(enemyFireLow.GetSkillLevel());

        // The prefab path is built from this skill's own texture path, so the middle tier spawns
        // its own projectile prefab.
        SkillMono fireSkill = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = fire.GetCaster().transform.position + fire.GetCaster().transform.right * 0.01f + fire.GetCaster().transform.up * 0.1f;
        // The rotation is 0 for a positive localScale.x and -180 degrees for a negative one.
        fire.SetSkillMono(GameObject.Instantiate(fireSkill, spawnPos, Quaternion.Euler(0, 0, (Mathf.Sign(fire.GetCaster().transform.localScale.x) - 1) * 90)));
        fire.GetSkillMono().SetSkill(fire);
        fire.Create();

        // The velocity is set after Create and is the caster's unit-length right vector.
        fire.GetSkillMono().GetComponent<Rigidbody>().velocity = fire.GetCaster().transform.right;
    }
    public override void Cast(ControlBase controlBase, int count)
    {
        // Player casts look up the player's low-tier fire skill rather than the enemy's.
        ISkill playerFireLow = SingletonMono<SkillManager>.Instance.GetSkill(SkillConst.Fire_Low_ID);
        ISkill fire = new FireMiddleSkill();
        fire.SetCaster(controlBase);
        fire.SetSkillLevel(playerFireLow.GetSkillLevel());

        SkillMono fireSkill = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = fire.GetCaster().transform.position + fire.GetCaster().transform.right * 0.01f + fire.GetCaster().transform.up * 0.1f;
        fire.SetSkillMono(GameObject.Instantiate(fireSkill, spawnPos, Quaternion.Euler(0, 0, (Mathf.Sign(fire.GetCaster().transform.localScale.x) - 1) * 90)));
        fire.GetSkillMono().SetSkill(fire);
        fire.Create();

        fire.GetSkillMono().GetComponent<Rigidbody>().velocity = fire.GetCaster().transform.right;
    }

    public override void ProcessEffect()
    {
        if (GetEffectUnit().Count > 0)
        {
            // The hit effect reuses the low-tier fire effect path.
            EffectUtils.TakeEffect(GetEffectUnit().First(), "SkillEffect/HitEffect/FireLow", ControlSkeletonEnum.Body);
            // The first hit unit is the primary target, and splash targets are gathered around it.
            List<ControlBase> effectUnits = CaculateEffectUnit(GetEffectUnit().First());
            for (int i = 0; i < effectUnits.Count; i++)
            {
                ControlBase controlBase = effectUnits[i];
                DemageUtil.TakeDemage(controlBase, GetCaster(), CaculateDemage(), GetId(), false, 0);
                BuffUtil.TakeBuff(controlBase, new BurnBuff(controlBase, GetCaster(), CaculateLastTime(), GetId(), CaculateLastDemage(), SkillConst.Fire_Low_Last_Tick));
            }
            Destroy();
        }
    }
    /// <summary>
    /// Collects the hit unit plus opposing units within Fire_Low_Last_Target_Range of it, in list
    /// order, until Fire_Low_Last_Target_Count units are held. A unit already in the list is
    /// skipped.
    /// </summary>
    private List<ControlBase> CaculateEffectUnit(ControlBase controlBase)
    {
        List<ControlBase> targets = new List<ControlBase>();
        targets.Add(controlBase);
        int effectCount = SkillConst.Fire_Low_Last_Target_Count;
        Vector3 hitPos = controlBase.transform.position;
        List<ControlBase> againstUnits = SingletonMono<UnitManager>.Instance.GetAgainstUnit(GetCaster());
        for (int i = 0; i < againstUnits.Count; i++)
        {
            ControlBase c = againstUnits[i];
            Vector3 unitPos = c.transform.position;
            if (Vector3.Distance(hitPos, unitPos) < SkillConst.Fire_Low_Last_Target_Range && !targets.Contains(c))
            {
                // This check runs only for in-range units that are new, and it ends the scan once
                // the cap is reached.
                if (targets.Count > effectCount - 1)
                {
                    break;
                }
                else
                {
                    targets.Add(c);
                }
            }
        }

        return targets;
    }
    public override int GetAIAttackPower()
    {
        // The level-scaled low-tier AI power is truncated, then multiplied by the middle factor
        // and truncated again. With base 10, level 2, a step of 0.5 and a factor of 1.5, that
        // gives (10 + 5) * 1.5 = 22.
        return (int)((aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Fire_Low_LevelUp_Add_AI_Demage)) * SkillConst.Fire_Middle_Attack_Percentage);
    }

    private int CaculateDemage()
    {
        int demage = SkillConst.Fire_Low_Attack + (int)(SkillConst.Fire_Low_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Fire_Low_LevelUp_Add_Attack));
        // The middle-tier factor is applied after the level scaling and before attackParam, and
        // each step truncates to an int.
        demage = (int)(demage * SkillConst.Fire_Middle_Attack_Percentage);
        // Unlike the low tier, attackParam is read without a caster check.
        demage = (int)(GetCaster().attackParam * demage);
        return demage;
    }
    private int CaculateLastDemage()
    {
        int demage = SkillConst.Fire_Low_Last_Attack + (int)(SkillConst.Fire_Low_Last_Attack * (CaculateSkillLevel() - 1) * SkillConst.Fire_Low_LevelUp_Last_Add_Attack);
        // Burn damage gets the same middle-tier factor and attackParam scaling as direct damage.
        demage = (int)(demage * SkillConst.Fire_Middle_Attack_Percentage);
        demage = (int)(GetCaster().attackParam * demage);
        return demage;
    }
    private float CaculateLastTime()
    {
        // Burn time is the low-tier formula plus an extra 0.1.
        return SkillConst.Fire_Low_Last_Time + SkillConst.Fire_Low_LevelUp_Last_Add_Time * (CaculateSkillLevel() - 1) + 0.1f;
    }
}
