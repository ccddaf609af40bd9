using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared state of every skill. The registered instance carries id, level and descriptions; each
/// cast builds a new instance with its caster, which SkillManager ticks from Create to Destroy.
/// </summary>
public abstract class BaseSkill : ISkill
{
    /// <summary>
    /// Resources folder of the projectile prefabs, named by each skill's texture path.
    /// </summary>
    public static string EffectPrefixPath = "SkillEffect/Skill/";
    private const string ICON_PREFIX = "SkillIcon/";

    private int id;
    private string texturePath;
    private string skillDetails;
    private SkillRank skillRank;
    private SkillType skillType;
    private Dictionary<int, int> levelPrice;
    private int skillLevel;
    private ControlBase caster;
    private string casterTag;
    private SkillMono skillMono;
    private Action onDestroy;
    private Action onCreate;
    private float linkEndTime;
    private List<ControlBase> effectUnits = new List<ControlBase>();
    protected int aiAttackPower;
    protected int AttackPower;

    public abstract void Cast(ControlBase controlBase, int count);

    public abstract void EnemyCast(ControlBase controlBase, int count);

    public abstract void ProcessEffect();

    public virtual int GetAIAttackPower()
    {
        return aiAttackPower;
    }

    public virtual int GetAttack()
    {
        return AttackPower;
    }

    protected void SetId(int id)
    {
        this.id = id;
    }

    public int GetId()
    {
        return id;
    }

    protected void SetTexturePath(string texturePath)
    {
        this.texturePath = texturePath;
    }

    public string GetTexturePath()
    {
        return texturePath;
    }

    protected void SetSkillDetails(string skillDetails)
    {
        this.skillDetails = skillDetails;
    }

    protected void SetSkillRank(SkillRank skillRank)
    {
        this.skillRank = skillRank;
    }

    protected void SetSkillType(SkillType skillType)
    {
        this.skillType = skillType;
    }

    protected void SetAIAttackPower(int aiAttackPower)
    {
        this.aiAttackPower = aiAttackPower;
    }

    protected void SetLevelPrice(Dictionary<int, int> levelPrice)
    {
        this.levelPrice = levelPrice;
    }

    protected void SetAttack(int attack)
    {
        AttackPower = attack;
    }

    public void SetSkillLevel(int level)
    {
        skillLevel = level;
    }

    public int GetSkillLevel()
    {
        return skillLevel;
    }

    /// <summary>
    /// The level the formulas use: held within 1 and SkillConst.Max_Level, so a skill at level 0
    /// still computes as level 1.
    /// </summary>
    protected int CaculateSkillLevel()
    {
        return Mathf.Clamp(skillLevel, 1, SkillConst.Max_Level);
    }

    public void SetCaster(ControlBase controlBase)
    {
        caster = controlBase;
        casterTag = controlBase.tag;
    }

    public ControlBase GetCaster()
    {
        return caster;
    }

    public string GetCasterTag()
    {
        return casterTag;
    }

    public void SetSkillMono(SkillMono skillMono)
    {
        this.skillMono = skillMono;
    }

    public SkillMono GetSkillMono()
    {
        return skillMono;
    }

    public void SetDestory(Action onDestroy)
    {
        this.onDestroy = onDestroy;
    }

    public void SetCreate(Action onCreate)
    {
        this.onCreate = onCreate;
    }

    /// <summary>
    /// Records a unit the skill touched; each unit is kept once.
    /// </summary>
    public void SetEffectUnit(ControlBase controlBase)
    {
        if (!effectUnits.Contains(controlBase))
        {
            effectUnits.Add(controlBase);
        }
    }

    protected List<ControlBase> GetEffectUnit()
    {
        return effectUnits;
    }

    /// <summary>
    /// Starts the cast: SkillManager ticks the skill from now on, and its link window opens.
    /// </summary>
    public void Create()
    {
        SingletonMono<SkillManager>.Instance.AddEffectkill(this);
        linkEndTime = Time.time + SettingsConst.LINK_ALIVE_TIMER;
        onCreate?.Invoke();
    }

    /// <summary>
    /// Ends the cast: SkillManager stops ticking it and the projectile, if any, is destroyed.
    /// </summary>
    public void Destroy()
    {
        SingletonMono<SkillManager>.Instance.RemoveEffectSkill(this);
        onDestroy?.Invoke();
    }

    public bool IsLinking()
    {
        return GetLinkTimerLeft() > 0;
    }

    public bool CanLink()
    {
        return IsLinking();
    }

    public int GetNextLinkSkillId()
    {
        return id;
    }

    public bool IsOneLinkingLeft()
    {
        return false;
    }

    public float GetLinkTimerLeft()
    {
        return Mathf.Max(0, linkEndTime - Time.time);
    }

    public Texture GetIcon()
    {
        return ResourceManager.Instance.LoadIcon(ICON_PREFIX + texturePath);
    }

    /// <summary>
    /// A skill is unlocked once it is learned, that is above level 0.
    /// </summary>
    public bool GetUnLockCondition()
    {
        return skillLevel > 0;
    }
}
