/*
 * Holds one block's skill and its slot index in the row, drawing the skill at random from four
 * base skill ids. GenerateSkill reads the current row so that a new block never becomes the third
 * identical block at the row's end. SetIndex and GetIndex track which slot the block has been sent
 * to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BlockSkill
{
    public Action<int> OnIndexChange;
    public Action OnRightSkillChange;
    public Action OnExplosion;
    private int index;
    private ISkill skill;
    private List<int> baseSkillList;
    private Dictionary<int, int> baseSkillIndexDic;

    public void GenerateSkill(List<BlockSkillMono> blockSkill)
    {
        int index = -1;
        int count = blockSkill.Count;
        // If the last two blocks share a skill, the loop redraws until the index differs from that
        // skill's slot in baseSkillList. For example, two Early_Water blocks at the end (slot 3)
        // leave only slots 0 to 2. baseSkillIndexDic throws KeyNotFoundException for an id outside
        // the four listed.
        if (count >= 2 && blockSkill[count - 1].GetBlockSkill().GetSkill().GetId() == blockSkill[count - 2].GetBlockSkill().GetSkill().GetId())
        {
            int skillId = blockSkill[count - 1].GetBlockSkill().GetSkill().GetId();
            int mustNotIndex = baseSkillIndexDic[skillId];
            index = mustNotIndex;
            while (index == mustNotIndex)
            {
                index = UnityEngine.Random.Range(0, baseSkillList.Count);
            }
        }
        else
        {
            index = UnityEngine.Random.Range(0, baseSkillList.Count);
        }
        this.skill = SingletonMono<SkillManager>.Instance.GetSkill(baseSkillList[index]);
    }

    public ISkill GetSkill()
    {
        return skill;
    }

    public void SetIndex(int index)
    {
        this.index = index;
    }

    public int GetIndex()
    {
        return index;
    }

    public BlockSkill()
    {
        // -1 marks a block not yet placed in any slot, so BlockSkillManager always queues a slide
        // for it.
        index = -1;
        baseSkillList = new List<int>();
        baseSkillList.Add((int)SkillEnum.Early_Fire);
        baseSkillList.Add((int)SkillEnum.Early_Wind);
        baseSkillList.Add((int)SkillEnum.Early_Earth);
        baseSkillList.Add((int)SkillEnum.Early_Water);
        baseSkillIndexDic = new Dictionary<int, int>();
        baseSkillIndexDic.Add((int)SkillEnum.Early_Fire, 0);
        baseSkillIndexDic.Add((int)SkillEnum.Early_Wind, 1);
        baseSkillIndexDic.Add((int)SkillEnum.Early_Earth, 2);
        baseSkillIndexDic.Add((int)SkillEnum.Early_Water, 3);
    }

}
