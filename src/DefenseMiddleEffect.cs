using UnityEngine;

public class DefenseMiddleEffect : MonoBehaviour
{
   // Start is called before the first frame update
   void Start()
   {
      // Lives 0.8 seconds from Start, then destroys itself.
      Destroy(gameObject,0.8f);
   }
}
