using UnityEngine;

public class FireLowHitEffect : MonoBehaviour
{
   // Start is called before the first frame update
   void Start()
   {
      // A short hit flash that destroys itself 0.3 seconds after Start.
      Destroy(gameObject,0.3f);
   }
}
