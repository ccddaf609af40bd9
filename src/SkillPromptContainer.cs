/*
 * Rebuilds a list of prompt items under this object, one for each player skill that is mid-link
 * and can link further. OnSkillCastSuccess destroys the old items and then generates new ones, so
 * the prompts match the skill state at the moment of the cast.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillPromptContainer : MonoBehaviour
{
    public SkillPromptItem    itemPrefab;
    private List<SkillPromptItem> skillPromptList = new List<SkillPromptItem>();

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void OnSkillCastSuccess()
    {
        ClearPromptList();
        GenerateSkillList();
    }

    public void ClearPromptList()
    {
        // Destroys each item's GameObject, then clears the list so that no destroyed references
        // remain in it.
        for (int i = skillPromptList.Count - 1; i >= 0; i--)
        {
            Destroy(skillPromptList[i].gameObject);
        }

        skillPromptList.Clear();
    }

    private void GenerateSkillList()
    {
        var skillList = SingletonMono<SkillManager>.Instance.GetAllPlayerSkill();
        foreach (var s in skillList)
        {
            if (s.IsLinking() && s.CanLink())
            {
                // Each item receives the current skill's texture, the texture of the skill it
                // links to next, and whether only one link is left.
                var skillPromptItem = Instantiate(itemPrefab, this.transform);
                var nextLinkSkill = SingletonMono<SkillManager>.Instance.GetSkill(s.GetNextLinkSkillId());
                skillPromptItem.SetPromptData(s.GetTexturePath(), nextLinkSkill.GetTexturePath(), s.IsOneLinkingLeft());
                skillPromptList.Add(skillPromptItem);
            }
        }
    }
}
