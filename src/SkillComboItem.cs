/*
 * Shows the combo state of one skill slot, chosen by SkillId, in the battle UI. Init looks up the
 * skill and shows either the skill images or the lock image, depending on whether its level is
 * zero. It also subscribes to three SkillManager events; Relase removes the same handlers and
 * should follow each Init, or repeated Inits stack duplicate calls. A combo event sets skillCount,
 * a cast resets it and spawns a trigger effect, and a clear resets it. Each of these paths ends in
 * Redraw.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class SkillComboItem : MonoBehaviour
{
    private const       string SKILL_ICON_PREFIX = "SkillPrompt/";
    public              int    SkillId;
    public              Image  Skill;
    public              Image  SkillLight;
    public              Image  SkillIcon;
    public              Image  LockSkill;
    public              Image  comboCount;
    public              List<Sprite> CoundSprites;
    private             int    skillCount = 0;
    private             ISkill skill;
    /// <summary>
    /// Filled in the constructor, mapping each combo skill id to the effect loaded when that skill
    /// becomes castable.
    /// </summary>
    private Dictionary<int,string> triggerResourceDic;
    public void Init()
    {
        skillCount = 0;
        // skill stays null until Init runs, so Redraw and the event handlers depend on Init having
        // been called first.
        skill      = SingletonMono<SkillManager>.Instance.GetSkill(SkillId);
        Skill.gameObject.SetActive(skill.GetSkillLevel() != 0);
        SkillLight.gameObject.SetActive(skill.GetSkillLevel() != 0);
        SkillIcon.gameObject.SetActive(skill.GetSkillLevel() != 0);
        LockSkill.gameObject.SetActive(skill.GetSkillLevel() == 0);
        comboCount.gameObject.SetActive(skill.GetSkillLevel() != 0);
        SingletonMono<SkillManager>.Instance.OnSkillCanCast += OnComboSKillCastSuccess;
        SingletonMono<SkillManager>.Instance.OnComboSuccess += OnComboSuccess;
        SingletonMono<SkillManager>.Instance.OnComboClear += OnComboSKillClear;
        Redraw();
    }

    public void Relase()
    {
        SingletonMono<SkillManager>.Instance.OnComboClear -= OnComboSKillClear;
        SingletonMono<SkillManager>.Instance.OnComboSuccess -= OnComboSuccess;
        SingletonMono<SkillManager>.Instance.OnSkillCanCast -= OnComboSKillCastSuccess;
    }

    /// <summary>
    /// Builds the trigger map for each instance; several skill ids share the same effect path.
    /// </summary>
    public SkillComboItem()
    {
        Dictionary<int, string> triggerDic = new Dictionary<int, string>();
        triggerDic.Add(SkillConst.Water_High_ID, "MagicCircle/WaterSkillTrigger");
        triggerDic.Add(SkillConst.Water_Fire_ID, "MagicCircle/WaterSkillTrigger");
        triggerDic.Add(SkillConst.Water_Defense_ID, "MagicCircle/WaterSkillTrigger");
        triggerDic.Add(SkillConst.Fire_Stone_ID, "MagicCircle/FIRESkillTrigger");
        triggerDic.Add(SkillConst.Fire_Water_ID, "MagicCircle/FIRESkillTrigger");
        triggerDic.Add(SkillConst.Fire_Defense_ID, "MagicCircle/FIRESkillTrigger");
        triggerDic.Add(SkillConst.Stone_High_ID, "MagicCircle/StoneSkillTrigger");
        triggerDic.Add(SkillConst.Water_Stone_ID, "MagicCircle/StoneSkillTrigger");
        triggerDic.Add(SkillConst.Stone_Defense_ID, "MagicCircle/StoneSkillTrigger");
        triggerDic.Add(SkillConst.Defense_Fire_ID, "MagicCircle/DefenseSkillTrigger");
        triggerDic.Add(SkillConst.Defense_Water_ID, "MagicCircle/DefenseSkillTrigger");
        triggerDic.Add(SkillConst.Defense_High_ID, "MagicCircle/DefenseSkillTrigger");
        triggerDic.Add(SkillConst.Final_Skill_ID, "MagicCircle/FinalSkillTrigger");
        triggerResourceDic = triggerDic;
    }
    
    private void OnComboSuccess(KeyValuePair<int, int> combo)
    {
        // Events reach every slot, so each handler acts only when the id matches SkillId.
        if (combo.Key == SkillId)
        {
            Debug.Log("comboCount:" + combo);
            skillCount = combo.Value;
            Redraw();
        }
    }

    private void OnComboSKillCastSuccess(int skillId, int count)
    {
        if (skillId == SkillId)
        {
            skillCount = 0;
            Redraw();
            // SkillId must be a key of triggerResourceDic, otherwise the lookup throws; the effect
            // spawns at this slot's position and rotation.
            ResourceManager.Instance.LoadEffect(triggerResourceDic[SkillId], transform.position, transform.rotation);
        }
    }

    public void OnComboSKillClear()
    {
        skillCount = 0;
        Redraw();
    }

    private void Redraw()
    {
        // Locked skills (level 0) are left exactly as Init set them.
        if (skill.GetSkillLevel()>0)
        {
            if (skillCount > 0)
            {
                SkillIcon.gameObject.SetActive(true);
                SkillLight.gameObject.SetActive(true);
                // The number badge appears only from two combos up. The sprite index is the count
                // minus one, so count 3 uses CoundSprites[2], and a count above the list length
                // keeps the previous sprite.
                comboCount.gameObject.SetActive(skillCount > 1);
                if (skillCount<=CoundSprites.Count)
                {
                    comboCount.sprite = CoundSprites[skillCount - 1];
                }
            }
            else
            {
                SkillLight.gameObject.SetActive(false);
                SkillIcon.gameObject.SetActive(false);
                comboCount.gameObject.SetActive(false);
            }
        }
    }
}
