using UnityEngine;

public class FinalSkilTriggerEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Lives 1.95 seconds from Start, the longest of the trigger effects.
        Destroy(gameObject,1.95f);
    }
}
