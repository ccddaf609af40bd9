/*
 * Each cast spawns a fresh copy of the low stone skill that travels along the caster's right
 * vector at unit speed. Its first hit plays an effect, deals level-scaled damage and stuns the
 * target with a DizzyBuff, then the copy destroys itself.
 */
using System.Linq;
using UnityEngine;

public class StoneLowSkill : BaseSkill
{
    public StoneLowSkill()
    {
        SetId((int)SkillId.StoneLow);
        SetTexturePath("StoneLowIcon");
        // The description shows the stun time at the level this instance has when it is
        // constructed.
        SetSkillDetails(string.Format(SkillConst.Stone_Low_Description, CaculateDizzyTime()));
        SetSkillRank(SkillRank.None);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Stone_Low_AI_DEMAGE);
        SetLevelPrice(SkillConst.Stone_Low_Level_Price);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase,count);
    }

    public override void Cast(ControlBase controlBase,int count)
    {
        // The copy carries the caster and level; this skill ignores count.
        ISkill skill = new StoneLowSkill();
        skill.SetCaster(controlBase);
        skill.SetSkillLevel(GetSkillLevel());
        SkillMono skillMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = skill.GetCaster().transform.position + skill.GetCaster().transform.right * 0.01f +
                           skill.GetCaster().transform.up * 0.1f;
        skill.SetSkillMono(UnityEngine.Object.Instantiate<SkillMono>(skillMono, spawnPos, Quaternion.identity));
        skill.GetSkillMono().SetSkill(skill); //设置技能
        skill.Create();
        skill.GetSkillMono().GetComponent<Rigidbody>().velocity = skill.GetCaster().transform.right; //设置初速度
    }

    public override void ProcessEffect()
    {
        if (GetEffectUnit().Count > 0)
        {
            ControlBase target = GetEffectUnit().First();
            EffectUtils.TakeEffect(target,"SkillEffect/HitEffect/StoneLow",ControlSkeletonEnum.Body);
            DemageUtil.TakeDemage(target, GetCaster(), CaculateDemage(), GetId());
            BuffUtil.TakeBuff(target, new DizzyBuff(target, CaculateDizzyTime()));
            Destroy();
        }
    }

    public override int GetAIAttackPower()
    {
        return aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Stone_Low_LevelUp_Add_Attack);
    }

    private int CaculateDemage()
    {
        // The per-level bonus is truncated before attackParam scales it. For example, base 50, an
        // add of 0.2 and level 2 give 50 + 10 = 60, and attackParam 1.5 makes 90.
        int demage = SkillConst.Stone_Low_Attack + (int)(SkillConst.Stone_Low_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Stone_Low_LevelUp_Add_Attack));
        if (GetCaster() != null)
        {
            demage = (int)(GetCaster().attackParam * demage);
        }

        return demage;
    }

    private float CaculateDizzyTime()
    {
        // Stun time grows linearly: the base time plus the per-level add for each level above the
        // first.
        return SkillConst.Stone_Low_Dizzy_Time + SkillConst.Stone_Low_Dizzy_LevelUp_Add_Time * (CaculateSkillLevel() - 1);
    }

    public override int GetAttack()
    {
        return CaculateDemage();
    }
}
