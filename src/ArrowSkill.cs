/*
 * Defines an attack skill that fires a projectile from just right of and above the caster, moving
 * along the caster's right axis. The projectile deals damage once it has recorded a hit, then
 * destroys itself. Enemy casts take the same path.
 */
using UnityEngine;
using System.Linq;

public class ArrowSkill : BaseSkill
{
    public ArrowSkill()
    {
        SetId(SkillConst.Arrow_ID);
        SetTexturePath("ArrowIcon");
        SetSkillRank(SkillRank.None);
        SetSkillType(SkillType.Attack);
        SetAIAttackPower(SkillConst.Arrow_AI_DEMAGE);
    }

    public override void Cast(ControlBase controlBase, int count)
    {
        // Each cast builds a fresh ArrowSkill to carry this projectile's caster and mono, so this
        // instance only acts as a template.
        ISkill skill = new ArrowSkill();
        skill.SetCaster(controlBase);
        var skillMono = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        var spawnPos = skill.GetCaster().transform.position + skill.GetCaster().transform.right * 0.1f + skill.GetCaster().transform.up * 0.1f;
        skill.SetSkillMono(Object.Instantiate(skillMono, spawnPos, controlBase.transform.rotation));
        skill.GetSkillMono().SetSkill(skill);
        skill.Create();
        // transform.right is a unit vector, so the arrow moves at one world unit per second.
        skill.GetSkillMono().GetComponent<Rigidbody>().velocity = skill.GetCaster().transform.right;
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase, count);
    }

    public override void ProcessEffect()
    {
        if (GetEffectUnit().Count > 0)
        {
            // Only the first collected unit takes damage, using the caster's AttackPower, even if
            // several were collected.
            DemageUtil.TakeDemage(GetEffectUnit().First(), GetCaster(), GetCaster().AttackPower, GetId(), false, 0);
            Destroy();
        }
    }
}
