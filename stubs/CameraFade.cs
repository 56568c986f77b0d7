// Stand-in for the CameraFade screen-overlay script from outside the project: it keeps the overlay colour
// and moves it to the target colour over the given time; nothing is drawn.
using UnityEngine;

public class CameraFade : MonoBehaviour
{
	public Color color = Color.clear;
	private Color from;
	private Color to = Color.clear;
	private float startTime;
	private float duration;

	public void SetScreenOverlayColor(Color overlayColor)
	{
		color = to = overlayColor;
		duration = 0;
	}

	public void StartFade(Color target, float seconds)
	{
		from = color;
		to = target;
		startTime = Time.time;
		duration = seconds;
	}

	void Update()
	{
		color = duration > 0 ? Color.Lerp(from, to, (Time.time - startTime) / duration) : to;
	}
}
