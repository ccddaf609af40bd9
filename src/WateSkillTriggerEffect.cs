using UnityEngine;

public class WateSkillTriggerEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Self-destructs 0.87 seconds after Start, so it needs no external cleanup.
        Destroy(gameObject,0.87f);
    }
}
