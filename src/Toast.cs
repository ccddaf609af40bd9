/*
 * One pooled popup. Show moves it onto the manager's display canvas, resets its scale and
 * position, and schedules ExitDone after duringTime seconds. ExitDone hides it and hands it back
 * to ToastManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Toast : MonoBehaviour
{
    public Image Background;
    public Text ToastStr;

    /// <summary>
    /// A pooled toast keeps whatever duration it was last given until SetDuring changes it.
    /// </summary>
    private float duringTime = DURING_SHOR;
    public const float DURING_SHOR = 0.5f;
    /// <summary>
    /// 设置提示窗口时间
    /// </summary>
    /// <param name="duringTime"></param>
    /// 
    public void SetDuring(float duringTime)
    {
        this.duringTime = duringTime;
    }
    /// <summary>
    /// 设置提示文本
    /// </summary>
    /// <param name="str"></param>
    public void SetText(string str)
    {
        ToastStr.text = str;
    }

    public void Show()
    {
        transform.SetParent(ToastManager.Instance.ShowCanvas.transform);
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;

        EnterDone();
    }

    private void EnterDone()
    {
        // Invoke looks the method up by name, so this string must match ExitDone exactly.
        Invoke("ExitDone", this.duringTime);
    }

    private void ExitDone()
    {
        gameObject.SetActive(false);
        ToastManager.Instance.ReturnToast(this);
    }
}
