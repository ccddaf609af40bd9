/*
 * Fills one combo prompt entry: it loads the base and linked skill icons from paths under the
 * SKillPrompt/ resource prefix and shows the highlight only when asked.
 */
using UnityEngine;
using UnityEngine.UI;
//进入战斗场景后连招图标提示
public class SkillPromptItem : MonoBehaviour
{
    //基础技能图片
    public RawImage baseSkillImage;
    //连招技能图片
    public RawImage linkSkillImage;
    //高亮提示
    public GameObject highLight;

    private const string SKILL_ICON_PREFIX = "SKillPrompt/";

    public void SetPromptData(string baseSkillPath, string linkSkillPath, bool isHighLight)
    {
        //读取两个技能对应的icon
        baseSkillImage.texture = ResourceManager.Instance.LoadIcon(SKILL_ICON_PREFIX + baseSkillPath);
        linkSkillImage.texture = ResourceManager.Instance.LoadIcon(SKILL_ICON_PREFIX + linkSkillPath);

        highLight.SetActive(isHighLight);
    }

}
