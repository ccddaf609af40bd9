/*
 * Lets keys A and B trigger floating text through the ShootTextProController on the same
 * GameObject. Each key first sets the delay and animation type, then creates the text at this
 * transform.
 */
using UnityEngine;

public class TestShootTextPro : MonoBehaviour
{
    ShootTextProController shootTextProController;


	void Start ()
    {
        // Expects that controller on this same GameObject; without it, Update dereferences null on
        // a key press.
        shootTextProController = GetComponent<ShootTextProController>();
	}
	
	void Update ()
    {
		if (Input.GetKeyDown(KeyCode.A))
        {
            shootTextProController.DelayMoveTime = 0.4f;
            shootTextProController.textAnimationType = TextAnimationType.Normal;
            shootTextProController.CreatShootText("-9999",transform);
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            shootTextProController.DelayMoveTime = 0.5f;
            shootTextProController.textAnimationType = TextAnimationType.Burst;
            shootTextProController.CreatShootText("+66",transform);
        }
    }
}
