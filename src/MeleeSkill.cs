/*
 * Defines the melee attack. A cast spawns an effect prefab in front of the caster, and
 * ProcessEffect damages the player nearest to the caster's x position by the caster's AttackPower.
 * Enemy casts take the same path as player casts. No level is copied to the new instance.
 */
using UnityEngine;

/// <summary>
/// 近战技能
/// </summary>
public class MeleeSkill : BaseSkill
{
    public MeleeSkill()
    {
        SetId(SkillConst.Melee_ID);
        SetTexturePath("MeleeIcon");
        SetSkillRank(SkillRank.None);
        SetSkillType(SkillType.Attack);
    }
    public override void Cast(ControlBase controlBase, int count)
    {
        ISkill melee = new MeleeSkill();
        melee.SetCaster(controlBase);
        // The prefab path comes from EffectPrefixPath plus "MeleeIcon".
        SkillMono meleeSkill = ResourceManager.Instance.LoadSKill(EffectPrefixPath + GetTexturePath());
        Vector3 spawnPos = melee.GetCaster().transform.position + melee.GetCaster().transform.right * 0.01f + melee.GetCaster().transform.up * 0.1f;
        // The rotation is 0 for a positive localScale.x and -180 degrees for a negative one.
        melee.SetSkillMono(GameObject.Instantiate(meleeSkill, spawnPos, Quaternion.Euler(0, 0, (Mathf.Sign(melee.GetCaster().transform.localScale.x) - 1) * 90)));
        melee.GetSkillMono().SetSkill(melee);
        melee.Create();
    }

    public override void EnemyCast(ControlBase controlBase, int count)
    {
        Cast(controlBase, count);
    }

    public override void ProcessEffect()
    {
        // The nearest player is chosen from the caster's x coordinate only.
        ControlBase nearestPlayer = SingletonMono<UnitManager>.Instance.GetNearestPlayer(GetCaster().transform.position.x);
        if (nearestPlayer == null)
        {
            Debug.LogError("nearestPlayer is NULL!");
        }
        // Damage is the caster's AttackPower, passed with a skill id of -1, and the instance is
        // destroyed right after.
        DemageUtil.TakeDemage(nearestPlayer, GetCaster(), GetCaster().AttackPower, -1, false, 0);
        Destroy();
    }
}
