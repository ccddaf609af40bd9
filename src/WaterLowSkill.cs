/*
 * Each cast spawns a fresh copy of the low water skill slightly above the caster, rotated to its
 * facing and moving along its right vector at unit speed. The first hit plays an effect, deals
 * level-scaled damage and destroys the copy. Unlike the stone skills, it applies no buff.
 */
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class WaterLowSkill : BaseSkill
{
    public WaterLowSkill()
    {
        SetId((int)SkillId.WaterLow);
        SetTexturePath("WaterLowIcon");
        SetSkillDetails(SkillConst.Water_Low_Description);
        SetSkillRank(SkillRank.None);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Water_Low_AI_DEMAGE);
        SetLevelPrice(SkillConst.Water_Low_Level_Price);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase,count);
    }

    public override void Cast(ControlBase controlBase,int count)
    {
        // The copy carries the caster and level; this skill ignores count.
        ISkill skill = new WaterLowSkill();
        skill.SetCaster(controlBase);
         skill.SetSkillLevel(GetSkillLevel());
        SkillMono skillMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = skill.GetCaster().transform.position + skill.GetCaster().transform.right * 0.01f +
                           skill.GetCaster().transform.up * 0.15f;
        // The rotation is 0 for a positive caster x scale and −180 for a negative one, so the
        // projectile faces the caster's side.
        skill.SetSkillMono(UnityEngine.Object.Instantiate<SkillMono>(skillMono, spawnPos,
            Quaternion.Euler(0, 0, ((Mathf.Sign(skill.GetCaster().transform.localScale.x) - 1) * 90))));
        skill.GetSkillMono().SetSkill(skill); //设置技能
        skill.Create();
        skill.GetSkillMono().GetComponent<Rigidbody>().velocity = skill.GetCaster().transform.right; //设置初速度
    }

    public override void ProcessEffect()
    {
        if (GetEffectUnit().Count > 0)
        {
            ControlBase target = GetEffectUnit().First();
            EffectUtils.TakeEffect(target,"SkillEffect/HitEffect/WaterLowHit",ControlSkeletonEnum.Body);
            DemageUtil.TakeDemage(target, GetCaster(), CaculateDemage(), GetId());
            Destroy();
        }
    }

    public override int GetAIAttackPower()
    {
        return aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Water_Low_LevelUp_Add_Attack);
    }

    private int CaculateDemage()
    {
        // With base 40, a per-level add of 0.25 and level 3, this is 40 + (int)(40 × 0.5) = 60,
        // which attackParam then scales when a caster exists.
        int demage = SkillConst.Water_Low_Attack + (int)(SkillConst.Water_Low_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Water_Low_LevelUp_Add_Attack));
        if (GetCaster() != null)
        {
            demage = (int)(GetCaster().attackParam * demage);
        }

        return demage;
    }

    public override int GetAttack()
    {
        return CaculateDemage();
    }
}
