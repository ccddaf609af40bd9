using UnityEngine;

public class StoneSkillTriggerEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes itself one second after Start, so callers only need to spawn it.
        Destroy(gameObject,1f);
    }
}
