/*
 * One grid cell that holds a skill id and shows its icon. SpawnSkill with no argument draws one of
 * the four base skills at random, and with an id it shows that skill. CheckSkill compares against
 * the stored id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MagicGridItem : MonoBehaviour
{
    public RawImage skillImage;
    private const string SKILL_ICON_PREFIX = "SKillPrompt/";
    private int skillId;
    private List<int> baseSkillList;

    public void SpawnSkill(int id = -1)
    {
        int index;
        if (id == -1)
        {
            index = Random.Range(0, baseSkillList.Count);
            ISkill skill = SingletonMono<SkillManager>.Instance.GetSkill(baseSkillList[index]);
            // The stored id comes from the skill object returned by SkillManager, not directly
            // from the list entry.
            skillId = skill.GetId();
            skillImage.texture = ResourceManager.Instance.LoadIcon(SKILL_ICON_PREFIX + skill.GetTexturePath());
        }
        else
        {
            ISkill skill = SingletonMono<SkillManager>.Instance.GetSkill(id);
            skillId = skill.GetId();
            skillImage.texture = ResourceManager.Instance.LoadIcon(SKILL_ICON_PREFIX + skill.GetTexturePath());
        }

    }

    public bool CheckSkill(int id)
    {
        return skillId == id;
    }


    public MagicGridItem()
    {
        baseSkillList = new List<int>() { (int)SkillEnum.Early_Fire, (int)SkillEnum.Early_Wind, (int)SkillEnum.Early_Earth, (int)SkillEnum.Early_Water };
    }
}
