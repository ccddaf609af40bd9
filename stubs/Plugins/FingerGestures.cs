// Stand-in for the FingerGestures plug-in's types the game reads: a recognized point-cloud
// gesture (its template's name), a swipe (its direction), and the SwipeDirection enum.
using UnityEngine;

public class FingerGestures
{
    public enum SwipeDirection
    {
        Left,
        Right
    }
}

public class PointCloudGestureTemplate : ScriptableObject
{
}

public class PointCloudGesture
{
    public PointCloudGestureTemplate RecognizedTemplate;
}

public class SwipeGesture
{
    public FingerGestures.SwipeDirection Direction;
}
