/*
 * Fires arrows on a timer: Idle adds each frame's time until it passes attackSpeed, then Attack
 * casts an ArrowSkill and goes straight back to Idle.
 */
using UnityEngine;
public class ArcherEnemyControl : EnemyControl
{
    float timer;
    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var control = GameObject.Instantiate(ResourceManager.Instance.LoadEnemy(EnemyPath+enemyType.ToString()), position, EnemySpawner.instance.enemySpawnPosition.rotation).GetComponent<ArcherEnemyControl>();
        control.InitEnemy(null);
        var immuneBackOffBuff = new ImmuneBackOffBuff(control);
        BuffUtil.TakeBuff(control, immuneBackOffBuff);
        SingletonMono<UnitManager>.Instance.AddEnemyControl(control);
        return control;
    }
    public override void Attack()
    {
        new ArrowSkill().EnemyCast(this, -1);
        ChangeCharacterState(CharacterEnum.Idle);
    }

    public override void Idle()
    {
        timer += Time.deltaTime;
        // With attackSpeed 1.5 at 60 fps this fires about every 90 frames; resetting the timer to
        // 0 drops any overshoot.
        if(timer > attackSpeed)
        {
            timer = 0;
            ChangeCharacterState(CharacterEnum.Attack);
        }
    }
}
