// The start: does the host's part. Builds the scene's objects, wired as the editor would, then
// reads one command a line from standard input and runs one second of frames after each.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene {

	/// <summary>
	/// Every object Build creates, in creation order; Send and Run's lookup by name only reach
	/// objects in this list.
	/// </summary>
	static List<GameObject> objects = new List<GameObject>();
	public static VehicleControl car;
	static UILabel label;
	static AudioSource music;

	static GameObject Add(string name) {
		GameObject o = new GameObject(name);
		objects.Add(o);
		return o;
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	static void Send(string method) {
		foreach(GameObject o in objects) o.SendMessage(method);
	}

	public static void Build() {
		// Cleared first because the list is static and Build runs again for each test, so old
		// objects would otherwise keep receiving Update.
		objects.Clear();
		Camera.main = Add("Main Camera").AddComponent<Camera>();
		Camera.main.transform.position = new Vector3(0, 1, -10);
		Add("Screen").AddComponent<ScreenAdjust>();
		car = Add("Car").AddComponent<VehicleControl>();
		label = Add("Gear Label").AddComponent<UILabel>();
		label.text = "F";
		// All six buttons share the one car and the one label.
		foreach(string b in new[] { "Gear", "Race", "Break", "Left", "Right", "Nitro" }) {
			InputButtons button = Add(b).AddComponent<InputButtons>();
			button.MC = car;
			button.GLabel = label;
		}
		GameObject o = Add("Sounds");
		music = o.AddComponent<AudioSource>();
		Sounds sounds = o.AddComponent<Sounds>();
		// Gives each public AudioClip field of Sounds a clip named after that field, so printed
		// play lines name the field.
		foreach(FieldInfo f in typeof(Sounds).GetFields())
			if(f.FieldType == typeof(AudioClip)) f.SetValue(sounds, Clip(f.Name));
		sounds.Levels = new[] { Clip("Level0"), Clip("Level1") };
		sounds.MatchCard = new[] { new Texture2D { name = "King" }, new Texture2D { name = "Queen" } };
		sounds.MatchCardSound = new[] { Clip("KingSound"), Clip("QueenSound") };
		// Awake goes to every object before any Start, so a Start can rely on all Awakes having
		// run.
		Send("Awake");
		Send("Start");
	}

	// "pref KEY N" saves an int pref; "OBJECT METHOD [ARG]" sends METHOD to that object.
	public static string Run(string line) {
		// An empty line leaves w empty and an unknown object name makes Find return null; both
		// throw inside the try and are only logged.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			if(w[0] == "pref") PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
			else objects.Find(o => o.name == w[0]).SendMessage(w[1], w.Length < 3 ? null : Arg(w[2]));
		} catch(Exception e) {
			// GetBaseException unwraps the TargetInvocationException that reflection wraps around
			// a sent method's own exception.
			Debug.Log(e.GetBaseException().Message);
		}
		// Fifty frames at 0.02 s each make one second after every command, even a failed one.
		for(int i = 0; i < 50; i++) Send("Update");
		return $"gear {label.text}, speed {car.speed:0.##}, steer {car.steer}, music {(music.isPlaying ? music.clip.name : "off")}";
	}

	static object Arg(string a) {
		// Int is tried before bool, and any other word becomes a Texture2D with that name: "1"
		// gives 1, "true" gives true, "Queen" gives a texture.
		if(int.TryParse(a, out int n)) return n;
		if(bool.TryParse(a, out bool b)) return b;
		return new Texture2D { name = a };
	}

	public static void Main() {
		Build();
		Debug.Log($"Screen {Screen.width}x{Screen.height}, " + (Screen.fullScreen ? "full screen" : "windowed"));
		string line;
		while((line = Console.ReadLine()) != null) Debug.Log(Run(line));
	}
}
