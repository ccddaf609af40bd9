/*
 * Destroys the object this is attached to two seconds after Start runs.
 */
using UnityEngine;

public class StoneDefenseEffect : MonoBehaviour
{
    private void Start()
    {
        Destroy(gameObject, 2f);
    }
}
