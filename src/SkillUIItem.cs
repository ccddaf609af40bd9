/*
 * Shows one skill's icon, fetched from SkillManager by skillId. A click on this item passes
 * skillId to every callback added through AddSkillItemClickCallback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

public class SkillUIItem : MonoBehaviour, IPointerClickHandler
{
        public int skillId;
        public RawImage Icon;
        public GameObject lockedUI;
        Action<int> onSkillItemClick;
      public   void Draw()
        {
            // Draw must be called again after the skill's level or unlock state changes, since
            // nothing here refreshes the icon.
            ISkill skill = SingletonMono<SkillManager>.Instance.GetSkill(skillId);
            Icon.texture = skill.GetIcon();
            Debug.Log(skill.GetId()+" "+ skill.GetUnLockCondition().ToString());
            // The texture is always assigned. The icon object is active only when the unlock
            // condition holds and the skill level is at least 1.
            Icon.gameObject.SetActive(skill.GetUnLockCondition()&&(skill.GetSkillLevel()>=1));
        }

        public void AddSkillItemClickCallback(System.Action<int> callback)
        {
            onSkillItemClick += callback;
        }

        public void RemoveSkillItemClickCallback(System.Action<int> callback)
        {
            onSkillItemClick -= callback;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // With no callbacks registered the click is ignored.
            onSkillItemClick?.Invoke(skillId);
        }
}
