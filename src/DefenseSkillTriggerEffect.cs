using UnityEngine;

public class DefenseSkillTriggerEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes itself 0.87 seconds after Start, matching the trigger effect's short lifetime.
        Destroy(gameObject,0.87f);
    }
}
