using UnityEngine;
using UnityEngine.UI;
//连招后技能对应的slider进度条
public class LinkedUIIcon : MonoBehaviour
{
    public Slider linkCountDown;
    public RawImage linkImage;

    private const string LINKICON_PREFIX = "SkillLink/";

    private ISkill skill;
    public void SetLinkSkill(ISkill skill)
    {
        this.skill = skill;
        // The icon is loaded from the SkillLink/ folder, using the skill's texture path.
        linkImage.texture = ResourceManager.Instance.LoadIcon(LINKICON_PREFIX + skill.GetTexturePath());
    }

    public void UpdateSlider()
    {
        // Dividing by the link's lifetime maps the remaining time onto a 0-1 slider, for example 4
        // of 10 gives 0.4; SetLinkSkill has to be called first.
        linkCountDown.value = skill.GetLinkTimerLeft() / SettingsConst.LINK_ALIVE_TIMER;
    }
}
