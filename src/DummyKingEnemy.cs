/*
 * Spawns a dummy king enemy from its prefab with three water skills and an ImmuneBackOffBuff, then
 * registers it with UnitManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class DummyKingEnemy : EnemyControl
{
    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var prefab = ResourceManager.Instance.LoadEnemy(EnemyPath + enemyType.ToString());
        var enemy = Instantiate(prefab, position, EnemySpawner.instance.enemySpawnPosition.rotation);
        var dummy = enemy.GetComponent<DummyKingEnemy>();
        // The skill list is built fresh on each Create call, so instances do not share one list.
        dummy.InitEnemy(GetEnemySkill());

        IBuff buff = new ImmuneBackOffBuff(dummy);
        BuffUtil.TakeBuff(dummy, buff);

        dummy.ChangeAttackSpeed();
        SingletonMono<UnitManager>.Instance.AddEnemyControl(dummy);
        return dummy;
    }

    private List<ISkill> GetEnemySkill()
    {
        var list = new List<ISkill>();
        // Skills are added in low, middle, high order. List.Find gives null for an id that is
        // absent.
        list.Add(SingletonMono<SkillManager>.Instance.GetAllEnemySkill().Find(a => a.GetId() == SkillConst.Water_Low_ID));
        list.Add(SingletonMono<SkillManager>.Instance.GetAllEnemySkill().Find(a => a.GetId() == SkillConst.Water_Middle_ID));
        list.Add(SingletonMono<SkillManager>.Instance.GetAllEnemySkill().Find(a => a.GetId() == SkillConst.Water_High_ID));
        return list;
    }
}
