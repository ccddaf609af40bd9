/*
 * Fires a StoneLow-style projectile whose damage is the StoneLow damage scaled by
 * Stone_Middle_Attack_Percentage, with the same stun. It has no level of its own: Cast copies the
 * player's StoneLow level and EnemyCast copies the enemy table's StoneLow level onto each new
 * copy. The copy destroys itself after its first hit, and count is ignored.
 */
using System.Linq;
using UnityEngine;

public class StoneMiddleSkill : BaseSkill
{
    public StoneMiddleSkill()
    {
        SetId((int)SkillId.StoneMiddle);
        SetTexturePath("StoneMiddleIcon");
        SetSkillDetails(SkillConst.Stone_Middle_Description);
        SetSkillRank(SkillRank.Middle);
        SetSkillType(SkillType.Attack);
        // Reuses the StoneLow AI power, which GetAIAttackPower scales by the middle percentage; no
        // level price is set here.
        SetAIAttackPower(SkillConst.Stone_Low_AI_DEMAGE);
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        // Looked up in the enemy table, whose levels come from SetEnemySkillLevel.
        ISkill skillInstance = SingletonMono<SkillManager>.Instance.GetEnemySkill((int)SkillId.StoneLow);
        ISkill skill = new StoneMiddleSkill();
        skill.SetCaster(controlBase);
        skill.SetSkillLevel(skillInstance.GetSkillLevel());
        SkillMono skillMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = skill.GetCaster().transform.position + skill.GetCaster().transform.right * 0.01f +
                           skill.GetCaster().transform.up * 0.1f;
        skill.SetSkillMono(UnityEngine.Object.Instantiate<SkillMono>(skillMono, spawnPos, Quaternion.identity));
        skill.GetSkillMono().SetSkill(skill); //设置技能
        skill.Create();
        skill.GetSkillMono().GetComponent<Rigidbody>().velocity = skill.GetCaster().transform.right; //设置初速度
    }

    public override void Cast(ControlBase controlBase,int count)
    {
        // GetSkill throws if the player table has no StoneLow entry.
        ISkill skillInstance = SingletonMono<SkillManager>.Instance.GetSkill((int)SkillId.StoneLow);
        ISkill skill = new StoneMiddleSkill();
        skill.SetCaster(controlBase);
        skill.SetSkillLevel(skillInstance.GetSkillLevel());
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
            EffectUtils.TakeEffect(target, "SkillEffect/HitEffect/StoneLow",ControlSkeletonEnum.Body);
            DemageUtil.TakeDemage(target, GetCaster(), CaculateDemage(), GetId());
            BuffUtil.TakeBuff(target, new DizzyBuff(target, CaculateDizzyTime()));
            Destroy();
        }
    }

    public override int GetAIAttackPower()
    {
        // Computes StoneLow's AI power formula, then scales it by the percentage and truncates.
        return (int)((aiAttackPower + (int)(aiAttackPower * (CaculateSkillLevel() - 1) * SkillConst.Stone_Low_LevelUp_Add_Attack)) * SkillConst.Stone_Middle_Attack_Percentage);
    }

    private int CaculateDemage()
    {
        // Three truncations in order: the StoneLow level formula, the percentage, then
        // attackParam. For example, 60 at a percentage of 0.5 gives 30, and attackParam 1.5 gives
        // 45.
        int demage = SkillConst.Stone_Low_Attack + (int)(SkillConst.Stone_Low_Attack * ((CaculateSkillLevel() - 1) * SkillConst.Stone_Low_LevelUp_Add_Attack));
        demage = (int)(demage * SkillConst.Stone_Middle_Attack_Percentage);
        demage = (int)(GetCaster().attackParam * demage);
        return demage;
    }

    private float CaculateDizzyTime()
    {
        // Stun time follows the StoneLow formula, using this copy's StoneLow-derived level.
        return SkillConst.Stone_Low_Dizzy_Time + SkillConst.Stone_Low_Dizzy_LevelUp_Add_Time * (CaculateSkillLevel() - 1);
    }
}
