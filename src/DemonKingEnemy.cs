/*
 * Spawns an enemy given every enemy skill SkillManager returns, an ImmuneControlBuff and an
 * attack-speed adjustment, then registers it with UnitManager.
 */
using UnityEngine;
using System.Collections.Generic;
public class DemonKingEnemy : EnemyControl
{
    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var control = GameObject.Instantiate(ResourceManager.Instance.LoadEnemy(EnemyPath + enemyType.ToString()), position, EnemySpawner.instance.enemySpawnPosition.rotation).GetComponent<DemonKingEnemy>();
        control.InitEnemy(GetEnemySkill());
        var immuneControlBuff = new ImmuneControlBuff(control);
        BuffUtil.TakeBuff(control, immuneControlBuff);
        // Runs after InitEnemy and the immunity buff, so the unit is set up before its attack
        // speed changes.
        control.ChangeAttackSpeed();
        SingletonMono<UnitManager>.Instance.AddEnemyControl(control);
        return control;
    }
    private List<ISkill> GetEnemySkill()
    {
        return SingletonMono<SkillManager>.Instance.GetAllEnemySkill();
    }
}
