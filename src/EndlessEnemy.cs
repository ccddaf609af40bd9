/*
 * Spawns an endless-mode enemy from a randomly chosen prefab. Its hp, damage range and skills are
 * computed from the spawner's current level, and it receives an ImmuneControlBuff before being
 * registered.
 */
using UnityEngine;

public class EndlessEnemy : EnemyControl
{
    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var level = EnemySpawner.instance.GetLevel();
        // Random.Range with int arguments excludes the upper bound, so any prefab from 0 to Length
        // - 1 can be picked.
        var index = Random.Range(0, SingletonMono<UnitManager>.Instance.endLessEnemyPrefabs.Length);
        var prefab = SingletonMono<UnitManager>.Instance.endLessEnemyPrefabs[index];
        var enemy = Instantiate(prefab.gameObject, position, EnemySpawner.instance.enemySpawnPosition.rotation);
        var endless = enemy.GetComponent<EndlessEnemy>();

        var hp = CaculateEnemyBlood(level);
        // preHp, hp and maxHp all start at the same level-based value.
        endless.preHp = hp;
        endless.hp = hp;
        endless.maxHp = hp;

        var dpsMin = 0;
        var dpsMax = 0;
        // Fills both damage bounds through ref parameters that start at zero.
        CaculateEnemyDPS(level, ref dpsMin, ref dpsMax);
        endless.dpsMin = dpsMin;
        endless.dpsMax = dpsMax;

        endless.enemySkill = CaculateEnemySkill(level);
        endless.ChangeAttackSpeed();

        endless.aliveTime = 0;

        endless.Init();

        IBuff buff = new ImmuneControlBuff(endless);
        BuffUtil.TakeBuff(endless, buff);

        SingletonMono<UnitManager>.Instance.AddEnemyControl(endless);
        return endless;
    }
}
