/*
 * Advances registered Timer objects once per frame in LateUpdate by the frame's delta time,
 * skipping those not running. Instance points at the last TimerManager whose Awake ran.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimerManager : MonoBehaviour
{
    public static TimerManager Instance;

    readonly List<Timer> timers = new List<Timer>();

    public void Awake()
    {
        Instance = this;
    }

    private void LateUpdate()
    {
        for (int i = 0; i < timers.Count; i++)
        {
            if (timers[i].IsRunning)
            {
                timers[i].Update(Time.deltaTime);
            }
        }
    }

    public void AddTimer(Timer timer)
    {
        // The Contains check keeps a timer from being listed twice and thus advanced twice per
        // frame.
        if (!timers.Contains(timer))
        {
            timers.Add(timer);
        }
    }

    public void RemoveTimer(Timer timer)
    {
        if (timers.Contains(timer))
        {
            timers.Remove(timer);
        }
    }
}
