/*
 * Every frame adds elapsed time, and once more than 0.25 seconds have gathered, spawns a copy of
 * smokeResource that is destroyed after 1.26 seconds.
 */
using UnityEngine;

public class GenerateSmoke : MonoBehaviour
{
   public GameObject smokeResource;

   float timer;
   // Update is called once per frame
   void Update()
   {
      timer += Time.deltaTime;
      if (timer > 0.25f)
      {
         // Resetting to zero drops any overshoot, so spawns fall slightly more than 0.25 seconds
         // apart.
         timer = 0;
        // Spawn point is 0.164 units against the object's right axis plus 0.164 units world up.
        GameObject effectInstance= Instantiate(smokeResource, transform.position+transform.right*-0.164f+Vector3.up*0.164f, Quaternion.identity);
        Destroy(effectInstance,1.26f);
      }
   }
}
