/*
 * UI component for one block: it stores its BlockSkill and shows that skill's icon, so
 * SetBlockSkill needs a BlockSkill whose skill was already generated.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlockSkillMono : MonoBehaviour
{
    private const string SKILL_ICON_PREFIX = "SKillPrompt/";
    public RawImage icon;
    private BlockSkill blockSkill;

    public void SetBlockSkill(BlockSkill blockSkill)
    {
        this.blockSkill = blockSkill;
        icon.texture = ResourceManager.Instance.LoadIcon(SKILL_ICON_PREFIX + this.blockSkill.GetSkill().GetTexturePath());
    }

    public BlockSkill GetBlockSkill()
    {
        return blockSkill;
    }
}
