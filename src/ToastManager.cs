/*
 * Keeps a queue of reusable Toast objects cloned from PreToast. Awake sets the static instance and
 * creates the queue. Init throws unless ShowCanvas and PreToast are assigned, then pre-warms the
 * queue with one toast. ShowToast takes a queued toast or clones a new one, sets its text and
 * duration, and shows it. Each toast returns itself when its time ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ToastManager : MonoBehaviour
{
    /// <summary>
    /// Caps idle queued toasts, not toasts on screen. With 5, a toast returned while five are
    /// already queued is destroyed.
    /// </summary>
    public int ToastPoolSize = 5;

    private static ToastManager mInstance;

    /// <summary>
    /// 输出吐司的Canvas
    /// </summary>
    public Canvas ShowCanvas;
    /// <summary>
    /// 吐司的克隆源
    /// </summary>
    public GameObject PreToast;

    private int currentIndex = 0;
    /// <summary>
    /// 缓存池
    /// </summary>
    private Queue<Toast> toastPool;
    /// <summary>
    /// 单例
    /// </summary>
    public static ToastManager Instance
    {
        get { return mInstance; }
    }
    /// <summary>
    /// 初始化单例
    /// </summary>
    private void Awake()
    {
        mInstance = this;
        toastPool = new Queue<Toast>();
        Init();
    }

    private void Init()
    {
        if (null == ShowCanvas)
        {
            throw new Exception("未绑定Canvas");
        }

        if (null == PreToast)
        {
            throw new Exception("未绑定Toast");
        }
        // Creates one clone and queues it at once, so the first ShowToast does not need to
        // instantiate.
        ReturnToast(GetToast());

    }
    /// <summary>
    /// 将物体回收到池中
    /// </summary>
    /// <param name="tempToast"></param>
    public void ReturnToast(Toast tempToast)
    {
        // The queue never holds more than ToastPoolSize toasts, so extra returns are destroyed
        // here.
        if (toastPool.Count < this.ToastPoolSize)
        {
            toastPool.Enqueue(tempToast);
        }
        else
        {
            Destroy(tempToast.gameObject);
        }
    }
    /// <summary>
    /// 获取预制物
    /// </summary>
    /// <returns></returns>
    public Toast GetToast()
    {
        Toast tempToast;
        if (toastPool.Count > 0)
        {
            tempToast = toastPool.Dequeue();
        }
        else
        {
            // A new clone is parented under the manager, reset, and kept inactive until ShowToast
            // activates it.
            tempToast = Instantiate(PreToast).GetComponent<Toast>();
            tempToast.transform.SetParent(transform);
            tempToast.transform.localPosition = Vector3.zero;
            tempToast.transform.localScale = Vector3.one;
            tempToast.gameObject.SetActive(false);
        }
        return tempToast;
    }

    public Toast ShowToast(string str)
    {
        // Uses the 0.5 second default duration.
        return ShowToast(str, Toast.DURING_SHOR);
    }
    /// <summary>
    /// 显示一个吐司
    /// </summary>
    /// <param name="str"></param>
    /// <param name="duringTime"></param>
    /// <returns></returns>
    public Toast ShowToast(string str, float duringTime)
    {
        var toast = GetToast();
        toast.SetText(str);
        toast.SetDuring(duringTime);
        toast.Show();
        toast.gameObject.SetActive(true);

        return toast;
    }
}
