/*
 * Grid version of the skill board: each MagicGridItem holds a random base skill, and a recognized
 * gesture rerolls every item holding that skill. When the gesture's skill is a base skill, one
 * matched item instead gets an upgraded skill, picked from skillMatchDic's five tiers by how many
 * items matched.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class MagicGrid : MonoBehaviour
{
    public List<MagicGridItem> itemList;
    private List<MagicGridItem> matchItemList;
    /// <summary>
    /// Maps each base skill id to its five upgrade ids, indexed by match-count tier.
    /// </summary>
    private Dictionary<int, List<int>> skillMatchDic;
    private int matchCount;


    // 生成
    public void OnEnable()
    {
        InitGrid();
    }

    public void InitGrid()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SpawnSkill();
        }
    }


    // 爆炸
    private void OnCustomGesture(PointCloudGesture gesture)
    {
        if (GameControl.isStageOver)
        {
            return;
        }

        matchCount = 0;
        matchItemList.Clear();
        // The template name must be a SkillEnum member name, or Enum.Parse throws.
        SkillEnum skillEnum = (SkillEnum)SkillEnum.Parse(typeof(SkillEnum), gesture.RecognizedTemplate.name);
        ISkill skill = SingletonMono<SkillManager>.Instance.GetSkill((int)skillEnum);
        for (int i = 0; i < itemList.Count; i++)
        {
            MagicGridItem item = itemList[i];
            if (item.CheckSkill(skill.GetId()))
            {
                matchCount += 1;
                matchItemList.Add(item);
            }
        }

        if (matchCount == 0)
        {
            return;
        }

        // Tiers by count: 1 to 3 uses entry 0, 4 to 6 entry 1, 7 to 9 entry 2, 10 to 12 entry 3,
        // and 13 or more entry 4. For example, five Early_Fire items yield Middle_Fire_Two. Skills
        // that are not keys get no upgrade, and all their matches just reroll.
        if (skillMatchDic.ContainsKey(skill.GetId()))
        {
            int increaseSkillId = -1;
            List<int> tempListId = skillMatchDic[skill.GetId()];
            if (matchCount <= 3)
            {
                increaseSkillId = tempListId[0];
            }
            else if (matchCount > 3 && matchCount <= 6)
            {
                increaseSkillId = tempListId[1];
            }
            else if (matchCount > 6 && matchCount <= 9)
            {
                increaseSkillId = tempListId[2];
            }
            else if (matchCount > 9 && matchCount <= 12)
            {
                increaseSkillId = tempListId[3];
            }
            else
            {
                increaseSkillId = tempListId[4];
            }
            RandomGenerateOneInMatchItemList(increaseSkillId);
        }


        // The upgraded item was removed from matchItemList, so only the remaining matches get a
        // fresh random base skill.
        for (int i = 0; i < matchItemList.Count; i++)
        {
            matchItemList[i].SpawnSkill();
        }
    }

    private void RandomGenerateOneInMatchItemList(int skillId)
    {
        if (skillId == -1)
        {
            return;
        }
        // Picks one matched item uniformly; the list is not empty here because matchCount was
        // checked above.
        int index = Random.Range(0, matchItemList.Count);
        MagicGridItem magicGridItem = matchItemList[index];
        magicGridItem.SpawnSkill(skillId);
        matchItemList.Remove(magicGridItem);
    }

    /// <summary>
    /// The collections are built in the constructor, so they exist before OnEnable or any gesture
    /// uses them.
    /// </summary>
    public MagicGrid()
    {
        matchItemList = new List<MagicGridItem>();
        skillMatchDic = new Dictionary<int, List<int>>()
        {
            {(int)  SkillEnum.Early_Fire, new List<int>(){(int)SkillEnum.Middle_Fire_One, (int)SkillEnum.Middle_Fire_Two, (int)SkillEnum.Middle_Fire_Three, (int)SkillEnum.Senior_Fire_Two, (int)SkillEnum.Senior_Fire_Three } },
            {(int) SkillEnum.Early_Water, new List<int>(){(int)SkillEnum.Middle_Water_One, (int)SkillEnum.Middle_Water_Two, (int)SkillEnum.Middle_Water_Three, (int)SkillEnum.Senior_Water_Two, (int)SkillEnum.Senior_Water_Three } },
            {(int) SkillEnum.Early_Earth, new List<int>(){(int)SkillEnum.Middle_Earth_One, (int)SkillEnum.Middle_Earth_Two, (int)SkillEnum.Middle_Earth_Three, (int)SkillEnum.Senior_Earth_Two, (int)SkillEnum.Senior_Earth_Three } },
            {(int) SkillEnum.Early_Wind, new List<int>(){(int)SkillEnum.Middle_Wind_One, (int)SkillEnum.Middle_Wind_Two, (int)SkillEnum.Senior_Wind_One, (int)SkillEnum.Senior_Wind_Two, (int)SkillEnum.Senior_Wind_Three } },
        };

    }
}
