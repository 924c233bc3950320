/*
 * xUnit tests that build small scenes from the scene's behaviours, advance time with Engine.Frame,
 * and assert on which objects are active, which sounds play, tween values, or lines written to
 * Console. The scene list, Time.time, Input.touches and CameraDevice.Instance are static and
 * outlive each test, so the constructor empties the level and each test sets any device state it
 * reads.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>
/// Counts Explode messages, showing whether a broadcast reached its object.
/// </summary>
public class Receiver : MonoBehaviour {
	public int explosions;
	void Explode() => explosions++;
}

// The scripts of src/ joined as the scene joins them; each test starts from an empty level.
public class JobTests {
	readonly StringWriter log = new StringWriter();

	public JobTests() {
		// LoadLevel dooms every object left by the previous test. Frame(0) removes them without
		// moving time. Console is redirected only afterwards, so the "LoadLevel 0" line is not
		// counted.
		Application.LoadLevel(0);
		Engine.Frame(0);
		Console.SetOut(log);
	}

	/// <summary>
	/// Unlike the example's Make, it adds no TweenScale and keeps no list.
	/// </summary>
	static GameObject Make(string name, bool active = true) {
		GameObject obj = new GameObject(name);
		obj.AddComponent<AudioSource>();
		obj.SetActive(active);
		return obj;
	}

	/// <summary>
	/// Counts occurrences anywhere in the output: "LoadLevel 0" once gives two parts after Split,
	/// so the result is 1.
	/// </summary>
	int Logged(string line) => log.ToString().Split(line).Length - 1;

	static bool Playing(GameObject obj) => obj.GetComponent<AudioSource>().isPlaying;

	/// <summary>
	/// The same touch is sent twice in one frame, so a target hit by both must still explode only
	/// once. y = 5 lies inside the 0 to 10 targets.
	/// </summary>
	static void Tap(float x, TouchPhase phase = TouchPhase.Began) {
		Touch touch = new Touch { phase = phase, position = new Vector2(x, 5) };
		Input.touches = new[] { touch, touch };
		Engine.Frame(0.5f);
	}

	/// <summary>
	/// The collider spans (0,0) to (10,10). The lower depth wins the raycast.
	/// </summary>
	static GameObject Target(float depth) {
		GameObject target = Make("target", false);
		Collider collider = target.AddComponent<Collider>();
		(collider.max, collider.depth) = (new Vector2(10, 10), depth);
		target.AddComponent<ClickOrTapToExplode>();
		target.AddComponent<Receiver>();
		target.SetActive(true);
		return target;
	}

	[Fact]
	public void TapExplodesTheTargetOncePerFrame() {
		GameObject target = Target(1);
		Tap(5);
		Assert.Equal(1, target.GetComponent<Receiver>().explosions);
		Assert.False(target.activeSelf);
	}

	[Fact]
	public void TapThatIsNotBeginningMissesOrIsBlockedDoesNothing() {
		GameObject target = Target(1);
		// A Moved touch is not a beginning. x = 50 lies outside the 10-wide target. A nearer
		// target at depth 0.5 then takes the hit.
		Tap(5, TouchPhase.Moved);
		Tap(50);
		Target(0.5f);
		Tap(5);
		Assert.True(target.activeSelf);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AutofocusIsContinuousWhereTheDeviceHasIt(bool supported) {
		// The device is shared across both cases, so the mode is reset first.
		CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_NORMAL);
		CameraDevice.Instance.hasContinuousAutofocus = supported;
		Make("camera").AddComponent<EnableAutofocus>();
		Engine.Frame(0.5f);
		Assert.Equal(supported, CameraDevice.Instance.focusMode == CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
		// Only the unsupported case is expected to log the failure.
		Assert.Equal(supported ? 0 : 1, Logged("Failed to set focus mode"));
	}

	[Fact]
	public void FireworkSoundPlaysOneSecondAfterEachActivation() {
		GameObject firework = Make("firework", false);
		GameObject sound = firework.AddComponent<FireWorkSoundEnable>().sound = Make("sound");
		firework.SetActive(true);
		Engine.Frame(0.5f);
		// Deactivation clears pending coroutines, so the first wait is dropped. The count restarts
		// at the second activation: 0.5 s later nothing plays, 1 s later the sound plays.
		firework.SetActive(false);
		Engine.Frame(1);
		firework.SetActive(true);
		Engine.Frame(0.5f);
		Assert.False(Playing(sound));
		Engine.Frame(0.5f);
		Assert.True(Playing(sound));
	}

	[Fact]
	public void ExplosionEventsPlayHideExplodeAndShowText() {
		GameObject explosion = Make("explosion");
		animControl1 anim = explosion.AddComponent<animControl1>();
		Receiver receiver = explosion.AddComponent<Receiver>();
		(anim.audio, anim.obj1, anim.text1, anim.destroyobj, anim.bigexplo) = (Make("music"), Make("model"), Make("text1", false), Make("fuse"), Make("big"));
		anim.startAudio();
		anim.BlastSound();
		Assert.True(Playing(anim.bigexplo) && Playing(anim.audio));
		anim.animControlFunc();
		Assert.True(Playing(anim.destroyobj));
		Engine.Frame(0.5f);
		// After one frame, the fuse, the model and the music are all expected to stop or hide.
		Assert.False(Playing(anim.destroyobj) || anim.destroyobj.activeSelf || anim.obj1.activeSelf || Playing(anim.audio));
		Assert.True(anim.text1.activeSelf);
		Assert.Equal(1, receiver.explosions);
	}

	[Fact]
	public void EndSequenceShowsAndScalesEachPanelAndPlaysItsSound() {
		GameObject endPanel = Make("end");
		endPanel.GetComponent<AudioSource>().enabled = false;
		AnimControlEnd end = endPanel.AddComponent<AnimControlEnd>();
		FieldInfo[] fields = typeof(AnimControlEnd).GetFields();
		foreach (FieldInfo field in fields) field.SetValue(end, Make(field.Name, false).AddComponent<TweenScale>().gameObject);
		foreach (string step in new[] { "textenab", "titleText", "vascular", "cerebro", "cardio", "metabolic", "safer", "effective", "reno", "soundPlay" }) endPanel.BroadcastMessage(step);
		Engine.Frame(1);
		// Every tweened field ends at 1 after one second, except text, which stays at 0.
		Assert.All(fields, field => Assert.Equal(field.Name == "text" ? 0 : 1, ((GameObject)field.GetValue(end)).GetComponent<TweenScale>().value));
		Assert.True(end.text.activeSelf);
		Assert.True(Playing(endPanel));
	}

	[Fact]
	public void EndReloadsFiveSecondsLaterUnlessDeactivated() {
		AnimControlEnd end = Make("end").AddComponent<AnimControlEnd>();
		end.onEnd();
		// Deactivation cancels the first onEnd. The second call must then wait a full 5 s: nothing
		// is logged at 4.5 s, and LoadLevel is logged at 5 s.
		end.gameObject.SetActive(false);
		end.gameObject.SetActive(true);
		end.onEnd();
		Engine.Frame(4.5f);
		Assert.Equal(0, Logged("LoadLevel"));
		Engine.Frame(0.5f);
		Assert.Equal(1, Logged("LoadLevel"));
	}

	[Fact]
	public void OtherTextShowsWhenTheObjectIsDestroyed() {
		GameObject other = Make("other");
		other.AddComponent<enableOther>().text2 = Make("text2", false);
		// Destroy only takes effect at the end of the next frame, which deactivates the object
		// before removing it.
		UnityEngine.Object.Destroy(other);
		Engine.Frame(0.5f);
		Assert.True(other.GetComponent<enableOther>().text2.activeSelf);
	}

	[Fact]
	public void TimerHidesTheLogoForISecondsOncePerCycle() {
		GameObject timer = Make("timer", false);
		reload timing = timer.AddComponent<reload>();
		(timing.logo, timing.i) = (Make("logo"), 1);
		// Two cycles check that reactivating the timer restarts it, with one log line added per
		// cycle.
		for (int cycle = 1; cycle <= 2; cycle++) {
			timer.SetActive(true);
			Engine.Frame(0.5f);
			Assert.False(timing.logo.activeSelf);
			Engine.Frame(0.5f);
			Assert.False(timer.activeSelf);
			Assert.True(timing.logo.activeSelf);
			Assert.Equal(cycle, Logged("Inside the function."));
		}
	}

	[Fact]
	public void Reload1ReloadsTwoAndAHalfSecondsAfterItIsShown() {
		Make("reloader", false).AddComponent<reload1>().gameObject.SetActive(true);
		// With Frame(2) and then Frame(0.5), the reload lands exactly at 2.5 s.
		Engine.Frame(2);
		Assert.Equal(0, Logged("LoadLevel"));
		Engine.Frame(0.5f);
		Assert.Equal(1, Logged("LoadLevel"));
	}
}
