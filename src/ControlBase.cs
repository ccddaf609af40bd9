/*
 * Holds the shared state of every battle unit (stats, health and shield bars, a state machine and
 * a list of active buffs) and runs it each frame. Update lets cast-skill buffs act on queued
 * skills, rebuilds speeds from their normal baselines through continuous buffs, ticks and drops
 * expired buffs, refreshes buff visuals, then steps the state machine, draw order and bars.
 * Incoming effects arrive through the Take methods, which filter buffs by type and pass the data
 * through the matching processor. Init must run before the first Update, which uses what it
 * creates.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine.Rendering;
using DG.Tweening;

public abstract class ControlBase : MonoBehaviour
{
    public string ID;
    public Slider hpSlider;
    public Slider shieldSlider;
    public Transform headPosition;
    public Transform footPosition;
    public Transform bodyPosition;
    public Transform weaponPosition;
    public SpriteRenderer SpriteRenderer;
    [Header("HP增加/关卡")]
    public float HPAddByStage;
    [Header("伤害增加/关卡")]
    public float AttackAddByStage;
    [Header("攻击力")]
    public int AttackPower;
    [Header("血量")]
    public int hp;
    [Header("最大血量")]
    public int maxHp;
    [Header("护盾")]
    public float shield;
    public SPUM_Prefabs Spum;
    protected SortingGroup sortingGroup;
    /// <summary>
    /// Built in Init; Update skips its Breathe while it is null.
    /// </summary>
    protected CharacterStateMachine CharacterStateMachine;
    protected Dictionary<CharacterEnum, BaseCharacterControState<ControlBase>> CharacterStateStateMachineDic;
    /// <summary>
    /// attackParam, attackSpeed and moveSpeed are overwritten every frame from their normal
    /// counterparts after continuous buffs, so lasting changes belong in the normal fields.
    /// </summary>
    public float attackParam=1;
    public float normalAttackParam=1;
    [Header("攻击速度")]
    public float attackSpeed=1;
    [Header("正常状态速度")]
    public float normalAttackSpeed=1;
    [Header("移动速度")]
    public float moveSpeed=1;
    [Header("正常状态速度")]
    public float normalMoveSpeed=1;
    [Header("最大护盾")]
    public float maxShield = SettingsConst.MAX_SHIELD;

    protected float controlTimer;
    // 当前身上的buff队列
    List<IBuff> buffList = new List<IBuff>();
    /// <summary>
    /// Skill ids queued by CastSkill; a cast-skill buff can empty it through resetSkillQueue.
    /// </summary>
    protected Queue<int> skillsQueue=new Queue<int>();
    // 各种BuffProcessor
    ContinuousBuffProcessor continuousBuffProcessor;
    GetAttackBuffProcessor getAttackBuffProcessor;
    AddBuffProcessor addBuffProcessor;
    CastSkillBuffProcessor castSkillBuffProcessor;
    CauseDemageBuffProcessor causeDemageBuffProcessor;
    // 统一控制动画的控制器
    BuffAnimationController buffAnimationController;
    public abstract void MakeDecision();

    /// <summary>
    /// Called on an existing instance; the implementations shown return the newly spawned unit, not
    /// this.
    /// </summary>
    public abstract ControlBase Create(Vector3 position, EnemyType unitid);
    /// <summary>
    /// 初始化
    /// </summary>
    protected void Init()
    {
        continuousBuffProcessor = new ContinuousBuffProcessor();
        getAttackBuffProcessor = new GetAttackBuffProcessor();
        addBuffProcessor = new AddBuffProcessor();
        castSkillBuffProcessor = new CastSkillBuffProcessor();
        buffAnimationController = new BuffAnimationController();
        causeDemageBuffProcessor = new CauseDemageBuffProcessor();


        ID = Guid.NewGuid().ToString("N");
        CharacterStateMachine = new CharacterStateMachine();
        InitCharacterStateStateMachineDic();
        // Must follow InitCharacterStateStateMachineDic, because the dictionary it fills is passed
        // in here.
        CharacterStateMachine.Init(this, CharacterStateStateMachineDic, CharacterEnum.Idle);
    }

    /// <summary>
    /// 初始化状态机的字典
    /// </summary>
    public virtual void InitCharacterStateStateMachineDic()
    {
        CharacterStateStateMachineDic = new Dictionary<CharacterEnum, BaseCharacterControState<ControlBase>>();
        CharacterStateStateMachineDic.Add(CharacterEnum.Idle, new CharacterControIdleState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Run, new CharacterControRunState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Attack, new CharacterControAttackState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Death, new CharacterControDeathState());
        CharacterStateStateMachineDic.Add(CharacterEnum.Dizziness, new DizzinessState());
    }

    // 改变状态
    public void ChangeCharacterState(CharacterEnum characterEnum)
    {
        CharacterStateMachine.ChangeState(characterEnum);
    }

    /// <summary>
    /// 更新状态
    /// </summary>
    public virtual void Update()
    {
        // 游戏结束，那么都不需要work阿
        if (GameControl.isStageOver)
        {
            return;
        }

        // 释放各种技能（放一次）
        HandleCastSkill();
        // 处理每帧都会发生的效果
        HandleContinuous();
        // buff倒计时
        ProcessBuffTime();
        // buff超时clear
        RemoveTimeoutBuff();
        // buff表现统一
        HandleBuffAnimation();
        if (CharacterStateMachine != null)
        {
            CharacterStateMachine.Breathe();
        }
        // Lower feet draw in front: a foot at y = 0.5 gives order 150, one at y = 1 gives 100.
        sortingGroup.sortingOrder = (int)((2 - footPosition.transform.position.y) * 100);
        // The float cast makes 30 of 120 give 0.25 instead of integer 0.
        hpSlider.value = (float)hp / maxHp;
        shieldSlider.value = shield / maxShield;
    }

    #region Buff处理
    public virtual void CastSkill(int skillId)
    {
        skillsQueue.Enqueue(skillId);
    }

    public bool CheckQueue()
    {
        return skillsQueue.Count != 0;
    }

    // buff计时
    protected void ProcessBuffTime()
    {
        // Every buff loses this frame's deltaTime, so a 3 second buff lasts about 180 frames at 60
        // fps.
        foreach (IBuff buff in buffList)
        {
            float restTime = buff.GetRestTime() - Time.deltaTime;
            buff.SetRestTime(restTime);
        }
    }

    // 清除超时的buff
    protected void RemoveTimeoutBuff()
    {
        // Expired buffs are gathered first because removing from buffList inside its own foreach
        // would throw InvalidOperationException; a rest time of exactly 0 counts as expired.
        var removeBuffList = new List<IBuff>();
        foreach (IBuff buff in buffList)
        {
            if (buff.GetRestTime() <= 0)
            {
                removeBuffList.Add(buff);
            }
        }
        foreach (IBuff expiredBuff in removeBuffList)
        {
            buffList.Remove(expiredBuff);
        }
    }

    // 创建属性处理buff的中间变量
    protected PropertyProcessorData CreatePropertyProcessData()
    {
        // Starts from the normal values with zero back-off speed each frame, so when a buff
        // expires its effect ends on the next frame without anything being undone.
        return new PropertyProcessorData(normalMoveSpeed, normalAttackParam, normalAttackSpeed, 0F);
    }

    // 修改属性处理到当前对象
    protected virtual void ApplyPropertyProcessData(PropertyProcessorData data)
    {
        moveSpeed = data.moveSpeed;
        attackParam = data.attackParam;
        attackSpeed = data.attackSpeed;
        // Knock-back only pushes right while the unit is left of the spawner's farthest point;
        // backOffSpeed 20 moves it 2 units per second.
        if (data.backOffSpeed != 0 && transform.position.x < EnemySpawner.instance.enemyFarestPosition.position.x)
        {
            transform.Translate(Vector3.right * Time.deltaTime * data.backOffSpeed/10);
        }
    }
    // buff处理入口
    protected void HandleContinuous()
    {
        PropertyProcessorData propertyProcessorData = CreatePropertyProcessData();
        List<IBuff> effectBuffs = BuffFilter.GetEffectBuff(buffList, BuffType.Continuous);
        PropertyProcessorData postPropertyProcessorData = continuousBuffProcessor.ProcessBuff(propertyProcessorData, effectBuffs);
        ApplyPropertyProcessData(postPropertyProcessorData);
    }

    // 应用受击处理buff的中间变量
    protected virtual void ApplyGetDemageProcessData(DemageProcessorData data)
    {
        if(data.demage>0&&SpriteRenderer != null)
        {
            // Completing the previous tween snaps the sprite to white before the new red flash, so
            // repeated hits restart the one-second fade.
            tween?.Complete();
            SpriteRenderer.color = Color.red;
            tween= SpriteRenderer.DOColor(Color.white, 1);
        }
        if(data.demage>0 || data.shieldDemage > 0)
        {
           // The attacker's cause-damage buffs receive this target's already processed data, with
           // its final damage values.
           data.caster.TakeCauseDemage(data);
        }
        // Example: hp 50, shield 5, demage 10, shieldDemage 8 leaves hp 40, then the shield's
        // 3-point shortfall takes hp to 37 and the shield to 0; the clamp to 0..maxHp runs only in
        // this shortfall branch.
        hp -= data.demage;
        // A shield exactly equal to shieldDemage takes the else branch, adding 0 to hp and zeroing
        // the shield.
        if (shield > data.shieldDemage)
        {
            shield -= data.shieldDemage;
        }else
        {
            hp += (int)(shield - data.shieldDemage);
            hp = Mathf.Clamp(hp, 0, maxHp);
            shield = 0;
        }
    }

    // 受击触发效果
    protected void HandleGetDemage(DemageProcessorData data)
    {
        List<IBuff> effectBuffs = BuffFilter.GetEffectBuff(buffList, BuffType.GetDemage);
        DemageProcessorData postDemageData = getAttackBuffProcessor.ProcessBuff(data, effectBuffs);
        ApplyGetDemageProcessData(postDemageData);
    }

    // 出伤害时的效果
    protected void HandleCauseDemage(DemageProcessorData data)
    {
        List<IBuff> effectBuffs = BuffFilter.GetEffectBuff(buffList, BuffType.CauseDemage);
        // The returned data is not applied here, so cause-damage buffs act only through their own
        // processing.
        causeDemageBuffProcessor.ProcessBuff(data, effectBuffs);
    }

    // 应用addBuff的中间变量
    protected virtual void ApplyAddBuffProcessData(BuffProcessorData data)
    {
        // An add-buff processor can cancel the buff by leaving data.buff null.
        if (data.buff == null)
        {
            return;
        }
        IBuff buff = data.buff;
        // Buffs are appended as given, so adding the same buff twice keeps two entries that both
        // tick and apply.
        buffList.Add(buff);
    }

    // 获得buff时触发
    protected void HandleAddBuff(BuffProcessorData data)
    {
        List<IBuff> effectBuffs = BuffFilter.GetEffectBuff(buffList, BuffType.AddBuff);
        BuffProcessorData postBuffData = addBuffProcessor.ProcessBuff(data, effectBuffs);
        ApplyAddBuffProcessData(postBuffData);
    }
    // 应用cure类型BUFF的中间变量
    protected virtual void ApplyAddBuffProcessData(CureProcessorData data)
    {
        // Flat healing then percentage healing, each capped at maxHp: hp 50, maxHp 100, value 10,
        // percentageValue 0.2 gives 60 then 80.
        hp = Mathf.Min(hp+data.value, maxHp);
        hp = Mathf.Min((int)(hp + maxHp * data.percentageValue), maxHp);
    }

    // 触发cure类型BUFF效果
    protected void HandleCure(CureProcessorData data)
    {
        // Cure passes through no buff processor; the call resolves to the CureProcessorData
        // overload.
        ApplyAddBuffProcessData(data);
    }

    // 创建释放技能前中间变量
    protected CastSkillProcessorData CreateCastSkillProcessData()
    {
        return new CastSkillProcessorData(false);
    }

    // 技能释放buff类型效果
    protected virtual void ApplyCastSkillProcessData(CastSkillProcessorData data)
    {
        if (data.resetSkillQueue)
        {
            skillsQueue.Clear();
        }
    }

    // 触发技能释放buff类型效果
    protected void HandleCastSkill()
    {
        CastSkillProcessorData castSkillProcessorData = CreateCastSkillProcessData();
        List<IBuff> effectBuffs = BuffFilter.GetEffectBuff(buffList, BuffType.CastSkill);
        CastSkillProcessorData postCastSkillProcessorData = castSkillBuffProcessor.ProcessBuff(castSkillProcessorData, effectBuffs);
        ApplyCastSkillProcessData(postCastSkillProcessorData);
    }

    // 表现效果buff类型效果
    protected void HandleBuffAnimation()
    {
        buffAnimationController.ProcessAnimation(this, buffList);
    }

    // 清除表现效果buff
    protected void ClearBuffAnimation()
    {
        buffAnimationController.ClearBuffAnimation();
    }

    public void TakeCauseDemage(DemageProcessorData demageProcessData)
    {
        HandleCauseDemage(demageProcessData);
    }
    // 处理受伤的效果
    public void TakeGetDemage(DemageProcessorData demageProcessData)
    {
        HandleGetDemage(demageProcessData);
    }

    // 处理受cure的效果
    public void TakeCure(CureProcessorData cureProcessorData)
    {
        HandleCure(cureProcessorData);
    }

    // 处理受buff的效果
    public void TakeBuff(BuffProcessorData buffProcessorData)
    {
        HandleAddBuff(buffProcessorData);
    }
    // 获得身上的buff
    public List<IBuff> GetBuffList()
    {
        // Returns the live list, so callers that add or remove entries change this unit's buffs
        // directly and bypass the add-buff processors.
        return buffList;
    }

    public void ClearControllerEffect()
    {
        ClearBuffAnimation();
    }

    #endregion
    public virtual void Attack()
    {

    }
    public virtual void Run()
    {

    }
    public virtual void Death()
    {
        ClearBuffAnimation();
        EffectUtils.TakeEffect(this, "Character/EnemyDead", ControlSkeletonEnum.Foot);
    }
    public virtual void Idle()
    {

    }
    /// <summary>
    /// Kept so the next hit can complete the running color tween.
    /// </summary>
    DG.Tweening.Tween tween;
}
