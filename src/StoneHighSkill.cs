/*
 * Each cast spawns a fresh copy of the high stone skill that flies at twice the caster's right
 * vector, and also plays a hit effect mirrored to the caster's facing. On first contact the copy
 * damages and knocks back the struck unit plus nearby opposing units, up to a level-based cap,
 * then destroys itself. Damage repeats once for each stacked count passed to Cast.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class StoneHighSkill : BaseSkill
{
    public StoneHighSkill()
    {
        SetId((int)SkillId.StoneHigh);
        SetTexturePath("StoneHighIcon");
        // The description shows the target cap from the same formula as CaculateEffectUnit, at the
        // level this instance has when it is constructed.
        SetSkillDetails(string.Format(SkillConst.Stone_High_Description, SkillConst.Stone_High_BackUp_Count + (CaculateSkillLevel() - 1)));
        SetSkillRank(SkillRank.High);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Stone_High_AI_DEMAGE);
        SetLevelPrice(SkillConst.Stone_High_Level_Price);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase, count);
    }

    /// <summary>
    /// Stack count. It stays 1 unless Cast sets it on the copy it creates, and CaculateDemage
    /// repeats the per-stack damage that many times.
    /// </summary>
    private int count = 1;

    public override void Cast(ControlBase controlBase, int count)
    {
        // The copy carries the caster, level and count; this object contributes only its level and
        // texture path.
        StoneHighSkill skill = new StoneHighSkill();
        skill.count = count;
        skill.SetCaster(controlBase);
        skill.SetSkillLevel(GetSkillLevel());
        SkillMono skillMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = skill.GetCaster().transform.position + skill.GetCaster().transform.right * 0.01f +
                           skill.GetCaster().transform.up * 0.1f;
        skill.SetSkillMono(UnityEngine.Object.Instantiate<SkillMono>(skillMono, spawnPos, Quaternion.identity));
        skill.GetSkillMono().SetSkill(skill); //设置技能
        skill.Create();
        GameObject go = ResourceManager.Instance.LoadEffect("SkillEffect/HitEffect/StoneHigh",
            skill.GetCaster().transform.position + skill.GetCaster().transform.up * 0.4f +
            skill.GetCaster().transform.right * 1.1f, Quaternion.identity);
        // Multiplies the effect's x scale by the sign of the caster's x scale, so a caster with a
        // negative x scale gets a mirrored effect.
        go.transform.localScale = new Vector3(go.transform.localScale.x * Mathf.Sign(skill.GetCaster().transform.localScale.x),
            go.transform.localScale.y, go.transform.localScale.z);
        skill.GetSkillMono().GetComponent<Rigidbody>().velocity = skill.GetCaster().transform.right * 2;
    }

    public override void ProcessEffect()
    {
        // Acts only once a unit has been hit; the first recorded unit becomes the centre of the
        // area.
        if (GetEffectUnit().Count > 0)
        {
            List<ControlBase> targets = CaculateEffectUnit(GetEffectUnit().First());
            for (int i = 0; i < targets.Count; i++)
            {
                ControlBase target = targets[i];
                DemageUtil.TakeDemage(target, GetCaster(), CaculateDemage(), GetId());
                BuffUtil.TakeBuff(target, new BackOffBuff(target, CaculateBackOffTime(), CaculateBackOffSpeed()));
            }

            Destroy();
        }
    }

    private List<ControlBase> CaculateEffectUnit(ControlBase controlBase)
    {
        List<ControlBase> baseList = new List<ControlBase>();
        baseList.Add(controlBase);
        // The cap includes the centre unit; at level 3, for example, it is Stone_High_BackUp_Count
        // + 2. The break fires once the list already holds that many units, so at most the cap is
        // returned.
        int effectCount = SkillConst.Stone_High_BackUp_Count + (CaculateSkillLevel() - 1);
        Vector3 pos = controlBase.transform.position;
        List<ControlBase> unitList = SingletonMono<UnitManager>.Instance.GetAgainstUnit(GetCaster());
        for (int i = 0; i < unitList.Count; i++)
        {
            ControlBase target = unitList[i];
            Vector3 targetPos = target.transform.position;
            float distance = Vector3.Distance(pos, targetPos);
            // Units outside the range, or already listed (such as the centre itself), are skipped.
            // Candidates are taken in UnitManager order, not nearest first.
            if (distance < SkillConst.Stone_High_BackOff_Range && !baseList.Contains(target))
            {
                if (baseList.Count > (effectCount - 1))
                {
                    break;
                }

                baseList.Add(target);
            }
        }

        return baseList;
    }

    public override int GetAIAttackPower()
    {
        return aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Stone_High_LevelUp_Add_Attack);
    }

    private int CaculateDemage()
    {
        int demage = 0;
        // Each stack is computed the same way and truncated separately. With base 100, a per-level
        // add of 0.1, level 3 and attackParam 1.5, one stack is 100 + 20 = 120, then 180, so count
        // 2 gives 360. With no caster, attackParam is not applied.
        for (int i = 0; i < count; i++)
        {
            int stackDemage = SkillConst.Stone_High_Attack + ((int)(SkillConst.Stone_High_Attack * (SkillConst.Stone_High_LevelUp_Add_Attack * (CaculateSkillLevel() - 1))));
            if (GetCaster() != null)
            {
                stackDemage = (int)(GetCaster().attackParam * stackDemage);
            }

            demage += stackDemage;
        }

        return demage;
    }

    private float CaculateBackOffTime()
    {
        return SkillConst.Stone_High_BackOff_Time;
    }

    private float CaculateBackOffSpeed()
    {
        return SkillConst.Stone_High_BackOff_Speed;
    }

    public override int GetAttack()
    {
        return CaculateDemage();
    }
}
