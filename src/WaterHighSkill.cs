/*
 * Each cast spawns a fresh copy of the high water skill that flies at twice the caster's right
 * vector, rotated to the caster's side. On its first hit it deals damage for each stacked count,
 * rolling a critical separately per stack. It then plays a critical or normal hit effect chosen by
 * the last roll and destroys itself. Critical chance and multiplier both grow with level.
 */
using System.Linq;
using UnityEngine;

public class WaterHighSkill : BaseSkill
{
    public WaterHighSkill()
    {
        SetId((int)SkillId.WaterHigh);
        SetTexturePath("WaterHighIcon");
        // The shown chance is the one IsCritical rolls.
        SetSkillDetails(string.Format(SkillConst.Water_High_Description, GetCriticalRate() * 100,
            GetCriticalRatio() * 100));
        SetSkillRank(SkillRank.Combe);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Water_High_AI_DEMAGE);
        SetLevelPrice(SkillConst.Water_High_Level_Price);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase, count);
    }

    /// <summary>
    /// Stack count; it stays 1 unless Cast sets it on the copy.
    /// </summary>
    private int count = 1;

    public override void Cast(ControlBase controlBase, int count)
    {
        WaterHighSkill skill = new WaterHighSkill();
        skill.count = count;
        skill.SetCaster(controlBase);
        skill.SetSkillLevel(GetSkillLevel());
        SkillMono skillMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = skill.GetCaster().transform.position + skill.GetCaster().transform.right * 0.01f +
                           skill.GetCaster().transform.up * 0.1f;
        // The z rotation is (sign of caster x scale − 1) × 90: 0 for a positive scale and −180 for
        // a negative one, so the projectile flips with the caster.
        skill.SetSkillMono(UnityEngine.Object.Instantiate<SkillMono>(skillMono, spawnPos,
            Quaternion.Euler(0, 0, ((Mathf.Sign(skill.GetCaster().transform.localScale.x) - 1) * 90))));
        skill.GetSkillMono().SetSkill(skill); //设置技能
        skill.Create();
        skill.GetSkillMono().GetComponent<Rigidbody>().velocity = skill.GetCaster().transform.right * 2; //设置初速度
    }


    /// <summary>
    /// Holds the last critical roll from CaculateDemage; ProcessEffect reads it to pick the hit
    /// effect.
    /// </summary>
    private bool isCri = false;

    public override void ProcessEffect()
    {
        if (GetEffectUnit().Count > 0)
        {
            ControlBase target = GetEffectUnit().First();
            // Damage must be computed before the effect is chosen, because CaculateDemage sets
            // isCri.
            DemageUtil.TakeDemage(target, GetCaster(), CaculateDemage(), GetId());
            if (isCri)
            {
                EffectUtils.TakeEffect(target,"SkillEffect/HitEffect/WaterLowHitCri",ControlSkeletonEnum.Body);
            }
            else
            {
                EffectUtils.TakeEffect(target,"SkillEffect/HitEffect/WaterLowHit",ControlSkeletonEnum.Body);
            }
            Destroy();
        }
    }

    public override int GetAIAttackPower()
    {
        return aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Water_High_LevelUp_Add_Attack);
    }

    private int CaculateDemage()
    {
        int demage = 0;
        for (int i = 0; i < count; i++)
        {
            int stackDemage = SkillConst.Water_High_Attack + (int)(SkillConst.Water_High_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Water_High_LevelUp_Add_Attack));
            // Each stack rolls independently, so count 2 may give one critical and one normal
            // stack, and isCri keeps only the second. Without a caster the roll still happens, but
            // neither the multiplier nor attackParam is applied.
            isCri = IsCritical();
            if (GetCaster() != null)
            {
                stackDemage = isCri ? (int)(stackDemage * GetCriticalRatio()) : stackDemage;
                stackDemage = (int)(GetCaster().attackParam * stackDemage);
            }

            demage += stackDemage;
        }

        return demage;
    }

    private bool IsCritical()
    {
        float criticalRate = GetCriticalRate();
        // A hit is critical when the uniform draw in [0, 1] is below the rate.
        float randomValue = Random.Range(0f, 1f);
        Debug.Log("IsCritical:" + criticalRate + " " + randomValue);
        return randomValue < criticalRate;
    }

    private float GetCriticalRate()
    {
        return SkillConst.Water_High_Crit_Rate + (CaculateSkillLevel() - 1) * SkillConst.Water_High_Crit_Rate_Add;
    }

    private float GetCriticalRatio()
    {
        return SkillConst.Water_High_Attach_Attack + (CaculateSkillLevel() - 1) * SkillConst.Water_High_Crit_Attack_Add;
    }

    public override int GetAttack()
    {
        return CaculateDemage();
    }
}
