/*
 * Destroys the object this is attached to 0.46 seconds after Start runs.
 */
using UnityEngine;

public class BlockBreakEffect : MonoBehaviour
{
   private void Start()
   {
      Destroy(gameObject,0.46f);
   }
}
