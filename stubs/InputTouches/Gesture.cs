// Stand-in for the InputTouches gesture library: the swipe event, raised by the host.
using System;
using UnityEngine;

public class SwipeInfo
{
	public Vector2 direction;

	public SwipeInfo(Vector2 swipeDirection) { direction = swipeDirection; }
}

public class Gesture
{
	public static event Action<SwipeInfo> onSwipeE;

	public static void Swipe(Vector2 direction)
	{
		if (onSwipeE != null) onSwipeE(new SwipeInfo(direction));
	}
}
