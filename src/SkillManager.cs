/*
 * Keeps the player's and the enemy's skill tables by id and runs the combo system on top of them.
 * Init fills the player table from UserManager, builds every enemy skill at level 0 and subscribes
 * OnGenerateSkill to BlockSkillManager, and Release undoes the subscription and empties both
 * tables, so the two calls must be paired. Generated skill sets become pending combo entries in
 * triggerSkill through ComboSuccess; Cast spends those entries and CheckCanCast reports them,
 * while base skills bypass the table. Skills with lasting effects are registered in EffectSkill,
 * ticked from Update and destroyed together by RemoveAllUsedSkill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkillManager : SingletonMono<SkillManager>
{
    /// <summary>
    /// Enemy skills keyed by GetId() and filled once by InitEnemySkill, so every GetEnemySkill
    /// lookup for an id returns the same instance and sees the level set by SetEnemySkillLevel.
    /// </summary>
    private Dictionary<int, ISkill> enemySkillDic = new Dictionary<int, ISkill>();
    /// <summary>
    /// Player skills keyed by id. GetSkill indexes this directly, so an absent id throws
    /// KeyNotFoundException instead of returning null.
    /// </summary>
    private Dictionary<int, ISkill> playerSkillDic = new Dictionary<int, ISkill>();
    /// <summary>
    /// Skills with lasting effects, ticked each frame by ProcessEffectSkill and destroyed in bulk
    /// by RemoveAllUsedSkill; entries come and go through AddEffectkill and RemoveEffectSkill.
    /// </summary>
    private List<ISkill> EffectSkill = new List<ISkill>();

    /// <summary>
    /// 清除时释放持续技能的回调
    /// </summary>
    public Action OnClearSkillEffect;

    /// <summary>
    /// Raised by Cast after a pending combo skill is spent, with the skill id and the count it was
    /// cast with.
    /// </summary>
    public Action<int, int> OnComboSkillCastSuccess;

    /// <summary>
    /// Raised only by CheckCanCast for a pending combo skill, with its id and pending count; base
    /// skills return true without raising it.
    /// </summary>
    public Action<int, int> OnSkillCanCast;

    /// <summary>
    /// Raised by ComboSuccess after a combo skill becomes pending, carrying its id and pending
    /// count.
    /// </summary>
    public Action<KeyValuePair<int, int>> OnComboSuccess;

    public Action OnComboClear;


    //组合技完成，释放的技能
    /// <summary>
    /// key:skillId,value:Count
    /// </summary>
    private Dictionary<int, int> triggerSkill = new Dictionary<int, int>();

    /// <summary>
    /// 初始化技能
    /// </summary>
    public void Init()
    {
        // Dictionary.Add throws ArgumentException if two user skills report the same id, which
        // stops Init before the enemy table is built or the handler is attached.
        foreach (ISkill skill in UserManager.Instance.GetUserSkill())
        {
            playerSkillDic.Add(skill.GetId(), skill);
        }
        InitEnemySkill();
        // The handler stays attached until Release removes it, so generated skill sets reach
        // OnGenerateSkill only between the two calls.
        SingletonMono<BlockSkillManager>.Instance.onGenerateSkill += OnGenerateSkill;
    }

    public void Release()
    {
        // Effect skills are destroyed and OnClearSkillEffect is raised before the tables are
        // emptied.
        RemoveAllUsedSkill();
        playerSkillDic.Clear();
        enemySkillDic.Clear();
        SingletonMono<BlockSkillManager>.Instance.onGenerateSkill -= OnGenerateSkill;
    }

    private void InitEnemySkill()
    {
        // Builds one instance of each of the 21 enemy skill classes; their ids become the
        // enemySkillDic keys, and a duplicate id would make Add throw.
        List<ISkill> skills = new List<ISkill>();
        skills.Add(new WaterLowSkill());
        skills.Add(new FireLowSkill());
        skills.Add(new StoneLowSkill());
        skills.Add(new DefenseLowSkill());
        skills.Add(new WaterMiddleSkill());
        skills.Add(new FireMiddleSkill());
        skills.Add(new StoneMiddleSkill());
        skills.Add(new DefenseMiddleSkill());
        skills.Add(new WaterHighSkill());
        skills.Add(new WaterFireSkill());
        skills.Add(new WaterDefenseSkill());
        skills.Add(new FireStoneSkill());
        skills.Add(new FireWaterSkill());
        skills.Add(new FireDefenseSkill());
        skills.Add(new StoneHighSkill());
        skills.Add(new WaterStoneSkill());
        skills.Add(new StoneDefenseSkill());
        skills.Add(new DefenseFireSkill());
        skills.Add(new DefenseWaterSkill());
        skills.Add(new DefenseHighSkill());
        skills.Add(new FinalSkill());
        foreach (ISkill skill in skills)
        {
            //默认设置为0级别
            skill.SetSkillLevel(0);
        }
        foreach (ISkill skill in skills)
        {
            enemySkillDic.Add(skill.GetId(), skill);
        }
    }

    /// <summary>
    /// Sets the same level on every enemy skill; StoneMiddleSkill.EnemyCast reads the StoneLow
    /// level from this table.
    /// </summary>
    public void SetEnemySkillLevel(int level)
    {
        foreach (var itm in enemySkillDic.Values)
        {
            itm.SetSkillLevel(level);
        }
    }

    public void Update()
    {
        ProcessEffectSkill(); //处理持续状态技能
    }

    public ISkill GetSkill(int skillId)
    {
        return playerSkillDic[skillId];
    }

    public ISkill GetEnemySkill(int skillId)
    {
        // Unknown ids are logged and return null rather than throwing, unlike GetSkill.
        if (!enemySkillDic.ContainsKey(skillId))
        {
            Debug.LogError("skillid:" + skillId + " do not exist!!!");
            return null;
        }

        return enemySkillDic[skillId];
    }

    public void SetSkill(int skillId, ISkill skill)
    {
        // Replaces an existing entry or adds a new one, so a caller can swap the skill object for
        // an id without removing it first.
        if (playerSkillDic.ContainsKey(skillId))
        {
            playerSkillDic[skillId] = skill;
        }
        else
        {
            playerSkillDic.Add(skillId, skill);
        }
    }

    public List<ISkill> GetAllPlayerSkill()
    {
        // Returns a new list, so callers can change it without touching the table; the skill
        // objects themselves are shared.
        List<ISkill> skills = new List<ISkill>();
        foreach (ISkill skill in playerSkillDic.Values)
        {
            skills.Add(skill);
        }

        return skills;
    }

    public List<ISkill> GetAllEnemySkill()
    {
        List<ISkill> skills = new List<ISkill>();
        foreach (ISkill skill in enemySkillDic.Values)
        {
            skills.Add(skill);
        }

        return skills;
    }


    //需要能量技能的施法
    public void Cast(int skillId, PlayerControl playerControl)
    {
        ISkill skill = GetSkill(skillId);
        //先判断是否是基础技，基础技不参与combo组合
        if (baseSkillList.Contains(skill.GetId()))
        {
            skill.Cast(playerControl, 1);
            return;
        }

        // A combo skill casts only while it has a pending entry, and otherwise the call does
        // nothing. The entry is removed after casting, so each ComboSuccess allows one cast.
        if (triggerSkill.ContainsKey(skill.GetId()))
        {
            int count = triggerSkill[skill.GetId()];
            skill.Cast(playerControl, count);
            triggerSkill.Remove(skill.GetId()); //释放完成后触发技能移除
            OnComboSkillCastSuccess?.Invoke(skill.GetId(), count);
        }
    }

    public void FreeCast(int skillId, PlayerControl playerControl)
    {
        ISkill skill = GetSkill(skillId);
        // Casts with a fixed count of 3 and neither checks nor spends any pending combo entry.
        skill.Cast(playerControl, 3);
    }

    /// <summary>
    /// Answers whether Cast would act: base skills always can, combo skills only while pending. The
    /// pending case also raises OnSkillCanCast, so this is not a pure query.
    /// </summary>
    public bool CheckCanCast(int skillId)
    {
        if (baseSkillList.Contains(GetSkill(skillId).GetId()))
        {
            return true;
        }

        bool can = triggerSkill.ContainsKey(skillId);
        if (can)
        {
            OnSkillCanCast?.Invoke(skillId, triggerSkill[skillId]);
        }

        return can;
    }

    public bool CheckIsBaseSkill(int skillId)
    {
        return baseSkillList.Contains(skillId);
    }

    private void ProcessEffectSkill()
    {
        // Count is re-read on every pass, so entries added while ticking are processed in the same
        // frame; null slots are skipped.
        for (int i = 0; i < EffectSkill.Count; i++)
        {
            if (EffectSkill[i] != null)
            {
                EffectSkill[i].ProcessEffect();
            }
        }
    }

    public void RemoveAllUsedSkill()
    {
        // Walks from the end so that an entry removed from EffectSkill during Destroy does not
        // shift the ones still to visit; Clear then drops whatever remains.
        for (int i = EffectSkill.Count - 1; i >= 0; i--)
        {
            if (EffectSkill[i] != null)
            {
                EffectSkill[i].Destroy();
            }
        }

        EffectSkill.Clear();
        OnClearSkillEffect?.Invoke();
    }

    public void RemoveEffectSkill(ISkill skill)
    {
        EffectSkill.Remove(skill);
    }

    public void AddEffectkill(ISkill skill)
    {
        EffectSkill.Add(skill);
    }

    public void ClearComboSkill()
    {
        // Drops every pending combo without casting it.
        triggerSkill.Clear();
        OnComboClear?.Invoke();
    }

    /// <summary>
    /// 组合技最终技能赠送
    /// </summary>
    /// <param name="giveCount"></param>
    public void FinalSkillGift(int giveCount)
    {
        //检查已经学习组合技
        List<int> comboLearn = searchLearnedComboSkill();
        //需要赠送的技能数量大于等于会赠送所有已经学习的技能
        if (giveCount >= comboLearn.Count)
        {
            // When the gift covers every learned combo skill, each one is made pending once; for
            // example, learned [9, 12, 15] with giveCount 5 pends all three and the surplus is
            // unused.
            for (int i = 0; i < comboLearn.Count; i++)
            {
                int skillId = comboLearn[i];
                ComboSuccess(skillId);
            }

            return;
        }

        //随机赠送
        List<int> givenIndexes = new List<int>();
        // Here giveCount is below the number of learned skills, so enough distinct indexes exist.
        // Random.Range with int bounds draws 0 to Count-1, and used indexes are redrawn. A skill
        // that is already pending is rejected inside ComboSuccess but still counts toward
        // giveCount.
        while (giveCount > 0)
        {
            //随机Index
            int index = UnityEngine.Random.Range(0, comboLearn.Count);
            if (!givenIndexes.Contains(index))
            {
                Debug.LogError("Give SKill");
                int skillId = comboLearn[index];
                ComboSuccess(skillId);
                giveCount--;
                givenIndexes.Add(index);
            }
        }
    }

    private List<int> searchLearnedComboSkill()
    {
        List<int> ids = new List<int>();
        // Collects, in list order, the combo ids from finalSkillGift whose player level is above
        // 0. GetSkill throws if the player table lacks any of them.
        for (int i = 0; i < finalSkillGift.Count; i++)
        {
            int skillId = finalSkillGift[i];
            if (GetSkill(skillId).GetSkillLevel() > 0)
            {
                ids.Add(skillId);
            }
        }

        return ids;
    }

    private void OnGenerateSkill(Dictionary<int, int> dic)
    {
        //先搜索双技能,寻找可以组合的技能,组合技能不支持多级,达成一次移除
        int skillId = -1;
        // Only sets of exactly two or three entries are handled; any other size leaves skillId at
        // -1 and nothing happens. Two entries must match a combo rule, and three always map to the
        // final skill.
        if (dic.Count == 2)
        {
            skillId = GetComboTwoId(dic);
        }

        if (dic.Count == 3)
        {
            skillId = SkillConst.Final_Skill_ID; //融汇技能
        }

        if (skillId != -1)
        {
            // A combo the player has not learned (level 0 or below) is logged and not made
            // pending.
            if (GetSkill(skillId).GetSkillLevel() <= 0)
            {
                Debug.LogError("Do not learned this skill!");
                return;
            }

            ComboSuccess(skillId);
        }
    }

    private void ComboSuccess(int skillId)
    {
        // A new skill is pended with count 1, and a skill already at 1 is rejected with an error
        // log and no event. This path therefore never raises a count above 1.
        if (!triggerSkill.ContainsKey(skillId))
        {
            triggerSkill.Add(skillId, 1);
        }
        else
        {
            if (triggerSkill[skillId] == 1)
            {
                Debug.LogError("SkillIsFull:" + skillId);
                return;
            }

            triggerSkill[skillId] += 1;
        }

        OnComboSuccess?.Invoke(new KeyValuePair<int, int>(skillId, triggerSkill[skillId]));
    }

    //这里记录了所有的基础技能
    private List<int> baseSkillList = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 };

    //这里记录了所有需要学习的组合技能。
    private List<int> finalSkillGift = new List<int>
        { 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };

    //组合规则
    private List<List<int>> comboList = new List<List<int>>
    {
        new List<int> { SkillConst.Water_Low_ID, SkillConst.Stone_Middle_ID, SkillConst.Water_High_ID },
        new List<int> { SkillConst.Water_Low_ID, SkillConst.Fire_Middle_ID, SkillConst.Water_Fire_ID },
        new List<int> { SkillConst.Water_Low_ID, SkillConst.Defense_Middle_ID, SkillConst.Water_Defense_ID },
        new List<int> { SkillConst.Fire_Low_ID, SkillConst.Stone_Middle_ID, SkillConst.Fire_Stone_ID },
        new List<int> { SkillConst.Fire_Low_ID, SkillConst.Water_Middle_ID, SkillConst.Fire_Water_ID },
        new List<int> { SkillConst.Fire_Low_ID, SkillConst.Defense_Middle_ID, SkillConst.Fire_Defense_ID },
        new List<int> { SkillConst.Stone_Low_ID, SkillConst.Fire_Middle_ID, SkillConst.Stone_High_ID },
        new List<int> { SkillConst.Stone_Low_ID, SkillConst.Water_Middle_ID, SkillConst.Water_Stone_ID },
        new List<int> { SkillConst.Stone_Low_ID, SkillConst.Defense_Middle_ID, SkillConst.Stone_Defense_ID },
        new List<int> { SkillConst.Defense_Low_ID, SkillConst.Fire_Middle_ID, SkillConst.Defense_Fire_ID },
        new List<int> { SkillConst.Defense_Low_ID, SkillConst.Water_Middle_ID, SkillConst.Defense_Water_ID },
        new List<int> { SkillConst.Defense_Low_ID, SkillConst.Stone_Middle_ID, SkillConst.Defense_High_ID }
    };


    /// <summary>
    /// Returns the combo rule (first skill, second skill, result) for a combo id, or null for a
    /// base id. The id's position in finalSkillGift selects the rule: id 12 sits at index 3 and
    /// returns the fourth rule. An id in neither list leaves index at -1, which the clamp turns
    /// into 0, the first rule.
    /// </summary>
    public List<int> GetSkillCombo(int skillid)
    {
                foreach (var item in baseSkillList)
                {
                    if (item == skillid)
                    {
                        return null;
                    }
                }
                int index = -1;
        
                for (int i = 0; i < finalSkillGift.Count; i++)
                {
                    if (finalSkillGift[i] == skillid)
                    {
                        index = i;
                    }
                }
        
                index = Mathf.Clamp(index, 0, comboList.Count);
                return comboList[index];
    }

    //查找可以激活的组合技
    private int GetComboTwoId(Dictionary<int, int> dic)
    {
        int comboId = -1;
        // Rules are tried in list order and the first match wins, returning its result id; -1
        // means no rule matched.
        for (int i = 0; i < comboList.Count; i++)
        {
            List<int> rule = comboList[i];
            if (CheckSkill(dic, rule[0], rule[1]))
            {
                return rule[2];
            }
        }

        return comboId;
    }

    /// <summary>
    /// Compares the dictionary's keys, in enumeration order, with id element by element, so a set
    /// {A, B} matches rule (A, B) but not (B, A), and the counts are ignored. OnGenerateSkill calls
    /// this only for two-entry sets, matching the two ids passed.
    /// </summary>
    private bool CheckSkill(Dictionary<int, int> dic, params int[] id)
    {
        int index = 0;
        foreach (var itm in dic)
        {
            if (itm.Key != id[index])
            {
                return false;
            }

            index++;
        }

        return true;
    }
}
