/*
 * Spawns a dragon enemy from its prefab with two fire skills and an ImmuneControlBuff, then
 * registers it with UnitManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragonEnemy : EnemyControl
{
    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var prefab = ResourceManager.Instance.LoadEnemy(EnemyPath + enemyType.ToString());
        var enemy = Instantiate(prefab, position, EnemySpawner.instance.enemySpawnPosition.rotation);
        var dragon = enemy.GetComponent<DragonEnemy>();

        dragon.InitEnemy(GetEnemySkill());
        IBuff buff = new ImmuneControlBuff(dragon);
        BuffUtil.TakeBuff(dragon, buff);

        // Runs after InitEnemy and the buff, on the spawned instance rather than the prefab.
        dragon.ChangeAttackSpeed();
        SingletonMono<UnitManager>.Instance.AddEnemyControl(dragon);
        return dragon;
    }

    private List<ISkill> GetEnemySkill()
    {
        var list = new List<ISkill>();
        // List.Find yields null when no enemy skill has the id. The low fire skill is added before
        // the middle one.
        list.Add(SingletonMono<SkillManager>.Instance.GetAllEnemySkill().Find(a => a.GetId() == SkillConst.Fire_Low_ID));
        list.Add(SingletonMono<SkillManager>.Instance.GetAllEnemySkill().Find(a => a.GetId() == SkillConst.Fire_Middle_ID));
        return list;
    }
}
