// Stand-in for NGUI's TweenScale: a small working replacement. Play() tweens the object's
// scale, one float here, from `from` to `to` over `duration` seconds.
using UnityEngine;

public class TweenScale : MonoBehaviour {
	public float from, to = 1, duration = 1, value;
	bool playing;
	float startTime;

	public void Play() {
		playing = true;
		startTime = Time.time;
	}

	void Update() {
		if (playing) value = from + (to - from) * System.Math.Min(1, (Time.time - startTime) / duration);
	}
}
