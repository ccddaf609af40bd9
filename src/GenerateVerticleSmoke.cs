/*
 * Every frame adds elapsed time, and after more than 0.25 seconds spawns smokeResource 0.164 units
 * above the object, destroying it 0.3 seconds later.
 */
using UnityEngine;

public class GenerateVerticleSmoke : MonoBehaviour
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
        GameObject effectInstance= Instantiate(smokeResource, transform.position+ Vector3.up*0.164f, Quaternion.identity);

         Destroy(effectInstance,0.3f);
      }
   }
}
