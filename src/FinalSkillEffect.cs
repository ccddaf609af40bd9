/*
 * Destroys its object either after the delay passed to SetDestroy or at once when SkillManager
 * raises OnClearSkillEffect, whichever comes first.
 */
using UnityEngine;

public class FinalSkillEffect : MonoBehaviour
{
   public void Start()
   {
      SingletonMono<SkillManager>.Instance.OnClearSkillEffect+= OnSkillClear;
   }

   public void OnDestroy()
   {
      // Unsubscribing here stops the manager's event from calling into a destroyed object.
      SingletonMono<SkillManager>.Instance.OnClearSkillEffect-= OnSkillClear;
   }

   public void SetDestroy(float time)
   {
      
      Destroy(gameObject,time);
   }

   void OnSkillClear()
   {
      Destroy(gameObject);
   }
}
