/*
 * Destroys the object this is attached to 0.3 seconds after Start runs.
 */
using UnityEngine;

public class WaterLowHitEffect : MonoBehaviour
{
    private void Start()
    {
        Destroy(gameObject, 0.3f);
    }
}
