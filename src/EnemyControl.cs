using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// A plain enemy, and the base of the special ones. It walks left to the nearest player-side unit,
/// stops within reach and strikes every attackSpeed seconds; once ENEMY_PREPARE_TIME has passed it
/// also casts its skills as MakeDecision picks them. Its death is reported to the spawner once.
/// </summary>
public class EnemyControl : ControlBase
{
    public const string EnemyPath = "SPUM/SPUM_Units/";
    private const float AttackPostionX = 0.07f;
    /// <summary>
    /// Seconds into each DICISION_LOOP_TIME loop at which the enemy may cast a skill.
    /// </summary>
    private static readonly int[] SkillUseTimes = { BattleConst.ENEMY_SKILL_USE_LOW, BattleConst.ENEMY_SKILL_USE_MIDIUM, BattleConst.ENEMY_SKILL_USE_HEIGH, BattleConst.ENEMY_SKILL_USE_VERY_HEIGH };

    public EnemyLevel EnemyLevel;
    protected int preHp;
    protected int dpsMin;
    protected int dpsMax;
    protected List<ISkill> enemySkill;
    protected float aliveTime;
    private float attackTimer;
    private int skillUseIndex;
    private ShootTextProController shootTextProController;

    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        var control = Instantiate(ResourceManager.Instance.LoadEnemy(EnemyPath + enemyType.ToString()), position, EnemySpawner.instance.enemySpawnPosition.rotation).GetComponent<EnemyControl>();
        control.InitEnemy(null);
        SingletonMono<UnitManager>.Instance.AddEnemyControl(control);
        return control;
    }

    /// <summary>
    /// Hp and attack grow by HPAddByStage and AttackAddByStage for each level past the first.
    /// </summary>
    protected void InitEnemy(List<ISkill> skills)
    {
        tag = "GameEnemy";
        enemySkill = skills;
        int level = EnemySpawner.instance.GetLevel();
        hp = (int)(hp + HPAddByStage * (level - 1));
        maxHp = hp;
        preHp = hp;
        AttackPower = (int)(AttackPower + AttackAddByStage * (level - 1));
        Init();
    }

    public override void InitCharacterStateStateMachineDic()
    {
        CharacterStateStateMachineDic = new Dictionary<CharacterEnum, BaseCharacterControState<ControlBase>>();
        CharacterStateStateMachineDic.Add(CharacterEnum.Idle, new EnemyIdleState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Run, new CharacterControRunState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Attack, new EnemyAttackState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Death, new EnemyDeathState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Dizziness, new DizzinessState());
    }

    private void Start()
    {
        sortingGroup = GetComponent<SortingGroup>();
        shootTextProController = GetComponent<ShootTextProController>();
    }

    public override void Update()
    {
        if (GameControl.isStageOver)
        {
            return;
        }
        base.Update();
        aliveTime += Time.deltaTime;
        if (preHp != hp)
        {
            shootTextProController.CreatShootText(preHp > hp ? string.Format("-{0}", preHp - hp) : string.Format("+{0}", hp - preHp), transform);
            preHp = hp;
        }
        if (hp <= 0)
        {
            ChangeCharacterState(CharacterEnum.Death);
            return;
        }
        MakeDecision();
    }

    public override void Idle()
    {
        ControlBase nearestPlayer = SingletonMono<UnitManager>.Instance.GetNearestPlayer(transform.position.x);
        if (nearestPlayer == null || attackSpeed == float.PositiveInfinity)
        {
            return;
        }
        if (transform.position.x > nearestPlayer.transform.position.x + AttackPostionX)
        {
            ChangeCharacterState(CharacterEnum.Run);
            return;
        }
        attackTimer += Time.deltaTime;
        if (attackTimer > attackSpeed)
        {
            attackTimer = 0;
            ChangeCharacterState(CharacterEnum.Attack);
        }
    }

    public override void Run()
    {
        ControlBase nearestPlayer = SingletonMono<UnitManager>.Instance.GetNearestPlayer(transform.position.x);
        if (nearestPlayer == null || attackSpeed == float.PositiveInfinity)
        {
            return;
        }
        if (transform.position.x > nearestPlayer.transform.position.x + AttackPostionX)
        {
            transform.Translate(Vector3.right * Time.deltaTime * moveSpeed / 10);
        }
        else
        {
            ChangeCharacterState(CharacterEnum.Idle);
        }
    }

    /// <summary>
    /// The strike that EnemyAttackState times: a melee hit of AttackPower, which an endless enemy
    /// rolls between dpsMin and dpsMax. A unit that died meanwhile strikes no more.
    /// </summary>
    public override void Attack()
    {
        if (this == null || hp <= 0)
        {
            return;
        }
        if (dpsMax > 0)
        {
            AttackPower = Random.Range(dpsMin, dpsMax + 1);
        }
        ((ISkill)new MeleeSkill()).EnemyCast(this, -1);
    }

    /// <summary>
    /// Every DICISION_LOOP_TIME seconds the enemy gets a chance to cast at each SkillUseTimes mark;
    /// a chance picks one of its skills, or nothing with the weight ENEMY_IDLE_VALUE.
    /// </summary>
    public override void MakeDecision()
    {
        if (enemySkill == null || enemySkill.Count == 0 || aliveTime < SettingsConst.ENEMY_PREPARE_TIME || attackSpeed == float.PositiveInfinity)
        {
            return;
        }
        controlTimer += Time.deltaTime;
        if (controlTimer < SkillUseTimes[skillUseIndex])
        {
            return;
        }
        skillUseIndex++;
        if (skillUseIndex == SkillUseTimes.Length)
        {
            skillUseIndex = 0;
            controlTimer -= SettingsConst.DICISION_LOOP_TIME;
        }
        int pick = Random.Range(0, enemySkill.Count + SettingsConst.ENEMY_IDLE_VALUE);
        if (pick < enemySkill.Count && enemySkill[pick] != null)
        {
            Spum?.PlayAnimation(9);
            enemySkill[pick].EnemyCast(this, 1);
        }
    }

    /// <summary>
    /// Bosses and endless enemies strike faster as the level rises: a tenth more often per level.
    /// </summary>
    protected void ChangeAttackSpeed()
    {
        normalAttackSpeed = normalAttackSpeed / (1 + (EnemySpawner.instance.GetLevel() - 1) * 0.1f);
        attackSpeed = normalAttackSpeed;
    }

    public override void Death()
    {
        base.Death();
        SingletonMono<UnitManager>.Instance.RemoveEnemyControl(this);
        EnemySpawner.instance.CheckEnemyLeft();
        Destroy(gameObject);
    }

    /// <summary>
    /// Endless hp: ENEMY_BLOOD_PARAM more for each level past the first, and ENEMY_BLOOD_BOSS_PARAM
    /// more at every ENEMY_BLOOD_BOSSLEVEL levels.
    /// </summary>
    protected int CaculateEnemyBlood(int level)
    {
        return BattleConst.ENEMY_BLOOD_START + BattleConst.ENEMY_BLOOD_PARAM * (level - 1) + level / BattleConst.ENEMY_BLOOD_BOSSLEVEL * BattleConst.ENEMY_BLOOD_BOSS_PARAM;
    }

    /// <summary>
    /// Endless damage range: from ENEMY_DPS_MIN up to a maximum that grows like the hp, held
    /// within ENEMY_DPS_MIN and ENEMY_DPS_MAX.
    /// </summary>
    protected void CaculateEnemyDPS(int level, ref int min, ref int max)
    {
        min = BattleConst.ENEMY_DPS_MIN;
        max = Mathf.Clamp(BattleConst.ENEMY_DPS_BASE + BattleConst.ENEMY_DPS_PARAM * (level - 1) + level / BattleConst.ENEMY_DPS_BOSS_LEVEL * BattleConst.ENEMY_DPS_BOSS_PARAM, BattleConst.ENEMY_DPS_MIN, BattleConst.ENEMY_DPS_MAX);
    }

    /// <summary>
    /// Endless skills: ENEMY_SKILL_START different enemy skills, one more at every
    /// ENEMY_SKILL_BOSSLEVEL levels, at most ENEMY_SKILL_MAX.
    /// </summary>
    protected List<ISkill> CaculateEnemySkill(int level)
    {
        int count = Mathf.Clamp(BattleConst.ENEMY_SKILL_START + level / BattleConst.ENEMY_SKILL_BOSSLEVEL, BattleConst.ENEMY_SKILL_START, BattleConst.ENEMY_SKILL_MAX);
        List<ISkill> allSkills = SingletonMono<SkillManager>.Instance.GetAllEnemySkill();
        List<ISkill> skills = new List<ISkill>();
        while (skills.Count < count && allSkills.Count > 0)
        {
            int index = Random.Range(0, allSkills.Count);
            skills.Add(allSkills[index]);
            allSkills.RemoveAt(index);
        }
        return skills;
    }
}
