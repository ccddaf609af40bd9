/*
 * A melee enemy that walks toward the nearest player, strikes once and then switches itself to the
 * death state. Idle and Run hand off to each other and to Attack by comparing x positions against
 * a small offset.
 */
using UnityEngine;

public class DestructGoblinEnemy : EnemyControl
{
    /// <summary>
    /// The goblin stops running at this distance past the nearest player's x. With the player at x
    /// 1.0, it keeps running while its own x is above 1.07.
    /// </summary>
    private float AttackPostionX = 0.07f;

    private float timer;

    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var prefab = ResourceManager.Instance.LoadEnemy(EnemyPath + enemyType.ToString());
        this.EnemyLevel = EnemyLevel.Wolf;
        var enemy = Instantiate(prefab, position, EnemySpawner.instance.enemySpawnPosition.rotation);
        var fatty = enemy.GetComponent<DestructGoblinEnemy>();
        // Passes null instead of a skill list, because the goblin's damage comes from the
        // MeleeSkill cast in Attack.
        fatty.InitEnemy(null);

        SingletonMono<UnitManager>.Instance.AddEnemyControl(fatty);
        return fatty;
    }

    public override void Attack()
    {
        new MeleeSkill().EnemyCast(this, -1);
        // Switching to Death right after the cast ends the goblin with its own strike.
        ChangeCharacterState(CharacterEnum.Death);
    }

    public override void Run()
    {
        var nearestPlayer = SingletonMono<UnitManager>.Instance.GetNearestPlayer(gameObject.transform.position.x);
        if (nearestPlayer == null)
        {
            Debug.LogError("nearestPlayer is NULL!");
            return;
        }

        if (gameObject.transform.position.x > nearestPlayer.transform.position.x + AttackPostionX)
        {
            // Moves along the local right axis at one tenth of moveSpeed per second.
            transform.Translate(Vector3.right * Time.deltaTime * moveSpeed / 10);
        }
        else
        {
            Debug.LogError("Run");
            ChangeCharacterState(CharacterEnum.Attack);
        }
    }

    public override void Idle()
    {
        var nearestPlayer = SingletonMono<UnitManager>.Instance.GetNearestPlayer(gameObject.transform.position.x);
        if (nearestPlayer == null)
        {
            Debug.LogError("nearestPlayer is NULL!");
            return;
        }

        if (gameObject.transform.position.x > nearestPlayer.transform.position.x + AttackPostionX)
        {
            ChangeCharacterState(CharacterEnum.Run);
            return;
        }

        // Once in range, it waits until the accumulated time passes attackSpeed. With an
        // attackSpeed of 1.5, it attacks on the first frame past 1.5 seconds, and the timer
        // restarts at zero.
        timer += Time.deltaTime;
        if (timer > attackSpeed)
        {
            timer = 0;
            ChangeCharacterState(CharacterEnum.Attack);
        }
    }
}
