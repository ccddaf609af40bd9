using System;

/// <summary>
/// Fires its listeners every delay (given in milliseconds) of game time, repeatCount times, then
/// stops. TimerManager advances it once Start has registered it.
/// </summary>
public class Timer
{
    private float delay;
    private int repeatCount;
    private int firedCount;
    private float elapsed;
    private Action listeners;

    public bool IsRunning { get; private set; }

    public Timer(int delay, int repeatCount)
    {
        this.delay = delay / 1000f;
        this.repeatCount = repeatCount;
    }

    public void AddEventListener(Action listener)
    {
        listeners += listener;
    }

    public void Start()
    {
        IsRunning = true;
        TimerManager.Instance.AddTimer(this);
    }

    public void Update(float deltaTime)
    {
        elapsed += deltaTime;
        while (IsRunning && elapsed >= delay)
        {
            elapsed -= delay;
            firedCount++;
            if (firedCount >= repeatCount)
            {
                IsRunning = false;
                TimerManager.Instance.RemoveTimer(this);
            }
            listeners?.Invoke();
        }
    }
}
