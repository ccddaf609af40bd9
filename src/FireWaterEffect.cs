using UnityEngine;

public class FireWaterEffect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Self-destructs one second after Start, so it needs no external cleanup.
        Destroy(gameObject,1f);
    }
    
}
