/*
 * Middle-tier water projectile skill. Cast and EnemyCast differ only in where they read the level.
 * Each builds a new WaterMiddleSkill owned by the caster, takes the low-tier water skill's level,
 * spawns the effect object just ahead of and above the caster, and sends it along the caster's
 * right axis. ProcessEffect hits the first affected unit once and then destroys the skill.
 */
using DG.Tweening;
using System.Linq;
using UnityEngine;

public class WaterMiddleSkill : BaseSkill
{
    public WaterMiddleSkill()
    {
        SetId(SkillConst.Water_Middle_ID);
        SetTexturePath("WaterMiddleIcon");
        SetSkillDetails(SkillConst.Water_Middle_Description);
        SetSkillRank(SkillRank.Middle);
        SetSkillType(SkillType.Attack);
        // The low-tier water AI damage is passed here; GetAIAttackPower then scales aiAttackPower
        // by level and by the middle percentage.
        SetAIAttackPower(SkillConst.Water_Low_AI_DEMAGE);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        ISkill skill = SingletonMono<SkillManager>.Instance.GetEnemySkill(SkillConst.Water_Low_ID);
        ISkill waterMiddleSkill = new WaterMiddleSkill();
        waterMiddleSkill.SetCaster(controlBase);
        waterMiddleSkill.SetSkillLevel(skill.GetSkillLevel());
        SkillMono waterMiddleMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPosition = waterMiddleSkill.GetCaster().transform.position + waterMiddleSkill.GetCaster().transform.right * 0.01f + waterMiddleSkill.GetCaster().transform.up * 0.1f;
        waterMiddleSkill.SetSkillMono(GameObject.Instantiate(waterMiddleMono, spawnPosition, Quaternion.identity));
        waterMiddleSkill.GetSkillMono().SetSkill(waterMiddleSkill);
        waterMiddleSkill.Create();
        // The velocity equals the caster's right vector, which has unit length, so the projectile
        // moves one unit per second in that direction; the prefab must have a Rigidbody.
        waterMiddleSkill.GetSkillMono().GetComponent<Rigidbody>().velocity = waterMiddleSkill.GetCaster().transform.right;
    }

    public override void Cast(ControlBase controlBase, int count)
    {
        ISkill skill = SingletonMono<SkillManager>.Instance.GetSkill(SkillConst.Water_Low_ID);
        ISkill waterMiddleSkill = new WaterMiddleSkill();
        waterMiddleSkill.SetCaster(controlBase);
        waterMiddleSkill.SetSkillLevel(skill.GetSkillLevel());
        SkillMono waterMiddleMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPosition = waterMiddleSkill.GetCaster().transform.position + waterMiddleSkill.GetCaster().transform.right * 0.01f + waterMiddleSkill.GetCaster().transform.up * 0.1f;
        waterMiddleSkill.SetSkillMono(GameObject.Instantiate(waterMiddleMono, spawnPosition, Quaternion.identity));
        waterMiddleSkill.GetSkillMono().SetSkill(waterMiddleSkill);
        waterMiddleSkill.Create();
        waterMiddleSkill.GetSkillMono().GetComponent<Rigidbody>().velocity = waterMiddleSkill.GetCaster().transform.right;
    }

    public override void ProcessEffect()
    {
        // Only the first unit is hit before the skill destroys itself, so one projectile damages
        // one target.
        if (GetEffectUnit().Count > 0)
        {
            ControlBase enemy = GetEffectUnit().First();

            // 播放特效
            EffectUtils.TakeEffect(enemy, "SkillEffect/HitEffect/WaterLowHit", ControlSkeletonEnum.Body);

            // 扣减敌人血量
            DemageUtil.TakeDemage(enemy, GetCaster(), CaculateDemage(), GetId(), false, 0);

            Destroy();
        }
    }

    public override int GetAIAttackPower()
    {
        return (int)((aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Water_Low_LevelUp_Add_Attack)) * SkillConst.Water_Middle_Attack_Percentage);
    }

    // 计算伤害值
    private int CaculateDemage()
    {
        // Level 1 gives the base attack, and each extra level adds Water_Low_LevelUp_Add_Attack
        // times the base, truncated. For example, with base 100, an add of 0.5 and level 3, the
        // result is 100 + 100 = 200. That is then scaled by the middle percentage and by the
        // caster's attackParam, each step truncated to int.
        int demage = SkillConst.Water_Low_Attack + (int)(SkillConst.Water_Low_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Water_Low_LevelUp_Add_Attack));
        demage = (int)(demage * SkillConst.Water_Middle_Attack_Percentage);
        demage = (int)(GetCaster().attackParam * demage);
        return demage;
    }
}
