// Stand-in for the game's ad service: every rewarded ad counts as watched at once.
using System;

public class AdvertisementManager
{
    public static AdvertisementManager Instance { get; } = new AdvertisementManager();

    /// <summary>Reports the ad for slotId as watched by calling onRewarded.</summary>
    public void LoadRewardAd(Action onRewarded, string slotId)
    {
        onRewarded?.Invoke();
    }
}
