/*
 * Links a spawned skill object to its ISkill. Trigger contacts with colliders that are neither
 * tagged "Skill" nor share the caster's tag hand their ControlBase to the skill, and the skill's
 * destroy callback removes this GameObject.
 */
using UnityEngine;

public class SkillMono : MonoBehaviour
{
    public ISkill skill;

    public void SetSkill(ISkill skill)
    {
        this.skill = skill;
        skill.SetDestory(OnDestroySkill);
        skill.SetCreate(OnCreateSkill);
    }

    private void OnTriggerEnter(Collider other)
    {
        
        if (other.tag == "Skill")
        {
            return;
        }

        if (other.tag != skill.GetCasterTag())
        {
            ControlBase m_control = other.gameObject.GetComponent<ControlBase>();
            if (m_control)
            {
                skill.SetEffectUnit(m_control);
            }
        }
    }

    private void OnCreateSkill()
    {
    }

    private void OnDestroySkill()
    {
        Destroy(gameObject);
    }
}
