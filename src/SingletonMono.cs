/*
 * Resolves one component of type T. It returns the cached reference if there is one, otherwise any
 * scene object of that type. Only when neither exists does it create a GameObject named
 * "(Singleton) " plus the type name and add a fresh T to it.
 */
using UnityEngine;

public abstract class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;
    private static System.Object lockObj = new System.Object();

    public static T Instance
    {
        get
        {
            // Unity's overloaded == treats a destroyed component as null, so a destroyed instance
            // is searched for or recreated on the next access.
            if (instance == null)
            {
                instance = (T)FindObjectOfType(typeof(T));
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            GameObject obj = new GameObject();
                            instance = obj.AddComponent<T>();
                            obj.name = "(Singleton) " + typeof(T).Name;
                        }
                    }
                }
            }

            return instance;
        }
    }
}
