/*
 * Destroys its object either after the delay given to SetDestroy or at once when SkillManager
 * raises OnClearSkillEffect, whichever happens first.
 */
using UnityEngine;

public class WaterStoneEffect : MonoBehaviour
{
    public void Start()
    {
        SingletonMono<SkillManager>.Instance.OnClearSkillEffect+= OnSkillClear;
    }
    public void OnDestroy()
    {
        // Removing the handler keeps the manager's event from reaching a destroyed object.
        SingletonMono<SkillManager>.Instance.OnClearSkillEffect -= OnSkillClear;
    }

    public void SetDestroy(float seconds)
    {
        Destroy(gameObject, seconds);
    }

    void OnSkillClear()
    {
        Destroy(gameObject);
    }
}
