// The host's part for one scene, as Unity's player and Animator would play it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Every object Make creates is recorded here, so Play can report which are active and playing.
List<GameObject> objects = new List<GameObject>();
// Components are attached before activation, so their OnEnable sees them. Components added later
// miss that call unless the object starts inactive.
GameObject Make(string name, bool active = true) {
	GameObject obj = new GameObject(name);
	obj.AddComponent<AudioSource>();
	obj.AddComponent<TweenScale>();
	obj.SetActive(active);
	objects.Add(obj);
	return obj;
}
void Play(string step, float seconds) {
	// The scene advances in half-second frames: 1.5 s gives three frames (t = 0, 0.5, 1), and 0.5
	// s gives one.
	for (float t = 0; t < seconds; t += 0.5f) Engine.Frame(0.5f);
	Debug.Log("[" + step + "] shown: " + string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name + (o.GetComponent<AudioSource>().isPlaying ? " (playing)" : ""))));
}

GameObject camera = Make("ARCamera", false);
camera.AddComponent<EnableAutofocus>();
GameObject target = Make("target", false);
// The collider covers (0,0) to (100,100), so the tap at (50,50) hits it.
target.AddComponent<Collider>().max = new Vector2(100, 100);
target.AddComponent<ClickOrTapToExplode>();
animControl1 anim = Make("explosion").AddComponent<animControl1>();
(anim.audio, anim.obj1, anim.text1, anim.destroyobj, anim.bigexplo) = (Make("music"), Make("model"), Make("text1", false), Make("fuse"), Make("bigexplo"));
GameObject firework = Make("firework", false);
firework.AddComponent<FireWorkSoundEnable>().sound = Make("fireworkSound");
GameObject other = Make("other", false);
other.AddComponent<enableOther>().text2 = Make("text2", false);
reload timer = Make("timer", false).AddComponent<reload>();
(timer.logo, timer.i) = (Make("logo"), 2);
GameObject endPanel = Make("end", false);
// With enabled false, Play on this source does nothing.
endPanel.GetComponent<AudioSource>().enabled = false;
AnimControlEnd end = endPanel.AddComponent<AnimControlEnd>();
// Each public field gets an inactive object named after it, so the log shows it by field name.
foreach (System.Reflection.FieldInfo field in typeof(AnimControlEnd).GetFields()) field.SetValue(end, Make(field.Name, false));
GameObject reloader = Make("reloader", false);
reloader.AddComponent<reload1>();

foreach (GameObject obj in new[] { camera, target, firework, other, timer.gameObject }) obj.SetActive(true);
Play("start", 0.5f);
// Frame clears the touches after one frame, so this is a single tap.
Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(50, 50) } };
Play("tap", 0.5f);
anim.startAudio();
anim.BlastSound();
Play("blast", 1);
anim.animControlFunc();
Play("explosion", 0.5f);
other.SetActive(false);
Play("timer", 1.5f);
endPanel.SetActive(true);
// Each name logs "has no receiver" if no component on the panel defines it.
foreach (string step in new[] { "textenab", "titleText", "vascular", "cerebro", "cardio", "metabolic", "safer", "effective", "reno", "soundPlay", "onEnd" }) endPanel.BroadcastMessage(step);
reloader.SetActive(true);
Play("end", 1);
// The reloader was shown two frames earlier; these three frames bring it to 2.5 s.
Play("reload", 1.5f);
