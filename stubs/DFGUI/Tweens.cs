// Small working replacement for the Daikon Forge GUI (outside code): its tweens. They run on real time, so
// a panel still slides in while the game is paused.
using UnityEngine;

/// <summary>Play moves the object's local position from StartValue to EndValue over Length seconds.</summary>
public class dfTweenVector3 : MonoBehaviour {
	public Vector3 StartValue, EndValue;
	public float Length = 1;
	float startTime;
	bool playing;

	public void Play () {
		startTime = Time.realtimeSinceStartup;
		playing = true;
		transform.localPosition = StartValue;
	}

	void Update () {
		if (!playing)
			return;
		float t = Length > 0 ? (Time.realtimeSinceStartup - startTime) / Length : 1;
		playing = t < 1;
		transform.localPosition = Vector3.Lerp (StartValue, EndValue, playing ? t : 1);
	}
}

public class dfTweenGroup : MonoBehaviour {
	public dfTweenVector3[] Tweens = new dfTweenVector3[0];

	public void Play () {
		foreach (dfTweenVector3 tween in Tweens)
			tween.Play ();
	}
}

public class dfTweenVector2 : MonoBehaviour { }
