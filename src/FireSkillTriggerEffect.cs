using UnityEngine;

public class FireSkillTriggerEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Destroys itself 0.81 seconds after Start, so no cleanup is needed elsewhere.
        Destroy(gameObject,0.81f);
    }
}
