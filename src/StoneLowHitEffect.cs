/*
 * Destroys the object this is attached to 0.5 seconds after Start runs.
 */
using UnityEngine;

public class StoneLowHitEffect : MonoBehaviour
{
    private void Start()
    {
        Destroy(gameObject, 0.5f);
    }
}
