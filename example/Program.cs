// The example plays the host, as Unity would the title scene: builds its objects, calls Start, then Update each frame.
using System;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static cursor script;
	public static GUIText text;
	public static AdBanner banner;
	static int frame;

	// Starts from an empty scene.
	public static void Build() {
		GameObject.scene.Clear();
		Application.loadedLevelName = null;
		frame = 0;
		Time.deltaTime = 1 / 60f;
		Screen.height = 720;
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Camera.main.orthographicSize = 5;
		Camera.main.aspect = 16 / 9f;
		GameObject c = new GameObject("cursor");
		c.AddComponent<Renderer>().bounds.size = new Vector3(1, 1, 1);
		script = c.AddComponent<cursor>();
		text = new GameObject("StartTxt").AddComponent<GUIText>();
		banner = new GameObject("Admob").AddComponent<AdBanner>();
		Call("Start");
	}

	// Runs frames with this input, Escape pressed in the first, until a level loads.
	public static void Step(int frames, float horizontal, float tilt, bool escape) {
		Input.axes["Horizontal"] = horizontal;
		Input.acceleration = new Vector3(tilt, 0, 0);
		if (escape) Input.keysDown.Add(KeyCode.Escape);
		for (; frames > 0 && Application.loadedLevelName == null; frames--) {
			Time.time = ++frame * Time.deltaTime;
			Call("Update");
			Input.keysDown.Clear();
		}
	}

	static void Call(string method) => typeof(cursor).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);

	public static void Main() {
		Build();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Step(int.Parse(w[0]), float.Parse(w[1]), float.Parse(w[2]), w.Length > 3 && w[3] == "esc");
			Console.WriteLine($"time {Time.time:0.00}  x {script.transform.position.x:0.00}  text \"{text.text}\"");
			if (Application.loadedLevelName != null) {
				Console.WriteLine($"loaded {Application.loadedLevelName}, Scene preference {PlayerPrefs.GetInt("Scene", 0)}, banner shows {banner.shows}");
				return;
			}
		}
	}
}
