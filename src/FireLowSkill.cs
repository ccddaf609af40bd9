/*
 * Defines the basic fire attack: a cast spawns a projectile prefab just in front of the caster and
 * sets it moving. Once the projectile has touched a unit, ProcessEffect takes the first unit
 * touched and gathers opposing units near it, up to a target cap. Each of those units takes direct
 * damage and a burning damage-over-time buff. Direct damage, burn damage and burn time all grow
 * linearly with skill level, and both damage values are multiplied by the caster's attackParam.
 * The instance destroys itself only after something has been hit.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 火焰技能
/// </summary>
public class FireLowSkill : BaseSkill
{
    public FireLowSkill()
    {
        SetId(SkillConst.Fire_Low_ID);
        SetTexturePath("FireLowIcon");
        SetSkillDetails(string.Format(SkillConst.Fire_Low_Description, CaculateLastTime()));
        SetSkillRank(SkillRank.None);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Fire_Low_AI_DEMAGE);
        SetLevelPrice(SkillConst.Fire_Low_Level_Price);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase, count);
    }
    public override void Cast(ControlBase controlBase, int count)
    {
        ISkill fire = new FireLowSkill();
        fire.SetCaster(controlBase);
        fire.SetSkillLevel(GetSkillLevel());

        SkillMono fireSkill = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        // The spawn point sits slightly to the right of and above the caster's position.
        Vector3 spawnPos = fire.GetCaster().transform.position + fire.GetCaster().transform.right * 0.01f + fire.GetCaster().transform.up * 0.1f;
        // Mathf.Sign gives 1 or -1, so (sign - 1) * 90 yields a Z rotation of 0 for a positive
        // localScale.x and -180 degrees for a negative one.
        fire.SetSkillMono(GameObject.Instantiate(fireSkill, spawnPos, Quaternion.Euler(0, 0, (Mathf.Sign(fire.GetCaster().transform.localScale.x) - 1) * 90)));
        // The spawned object is linked to the new instance, not to this template, so hits are
        // processed with the new instance's caster and level.
        fire.GetSkillMono().SetSkill(fire);
        fire.Create();

        // The velocity is the caster's transform.right, a unit vector, so the projectile moves one
        // unit per second along it.
        fire.GetSkillMono().GetComponent<Rigidbody>().velocity = fire.GetCaster().transform.right;
    }

    public override void ProcessEffect()
    {
        // While nothing has been hit this does nothing, and the projectile stays alive.
        if (GetEffectUnit().Count > 0)
        {
            EffectUtils.TakeEffect(GetEffectUnit().First(), "SkillEffect/HitEffect/FireLow", ControlSkeletonEnum.Body);
            // The first hit unit is the primary target, and splash targets are measured from its
            // position.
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
    /// Starts with the hit unit, then adds the caster's opposing units that lie within
    /// Fire_Low_Last_Target_Range of it, in the manager's list order. It stops once the list holds
    /// Fire_Low_Last_Target_Count units. With a count of 3, the result is the hit unit plus the
    /// first two other units in range.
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
            // The Contains check keeps the hit unit from being added twice when it also appears in
            // the opposing list.
            if (Vector3.Distance(hitPos, unitPos) < SkillConst.Fire_Low_Last_Target_Range && !targets.Contains(c))
            {
                // The size check runs only when a new in-range unit is found, and it stops the
                // scan once effectCount units are held.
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
        // Each level above 1 adds Fire_Low_LevelUp_Add_AI_Demage of the base AI power, and the
        // bonus is truncated to an int.
        return aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Fire_Low_LevelUp_Add_AI_Demage);
    }

    private int CaculateDemage()
    {
        // The base attack gets a per-level bonus. With a base of 100, level 3 and a step of 0.1,
        // the result is 100 + (int)(100 * 0.2) = 120.
        int demage = SkillConst.Fire_Low_Attack + (int)(SkillConst.Fire_Low_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Fire_Low_LevelUp_Add_Attack));
        // When no caster is set, such as on a template queried through GetAttack, the unscaled
        // value is returned.
        if (GetCaster() != null)
        {
            demage = (int)(GetCaster().attackParam * demage);
        }
        return demage;
    }
    private int CaculateLastDemage()
    {
        // Burn damage per tick scales with level the same way direct damage does and is then
        // multiplied by the caster's attackParam.
        int demage = SkillConst.Fire_Low_Last_Attack + (int)(SkillConst.Fire_Low_Last_Attack * (CaculateSkillLevel() - 1) * SkillConst.Fire_Low_LevelUp_Last_Add_Attack);
        demage = (int)(GetCaster().attackParam * demage);
        return demage;
    }
    private float CaculateLastTime()
    {
        // Burn duration grows by a fixed amount for each level above 1.
        return SkillConst.Fire_Low_Last_Time + SkillConst.Fire_Low_LevelUp_Last_Add_Time * (CaculateSkillLevel() - 1);
    }

    public override int GetAttack()
    {
        // Reports the direct hit damage, which includes the caster's attackParam when a caster is
        // set.
        return CaculateDemage();
    }
}
