// Plays the engine's part for the shop scene: builds it, starts it, plays frames and clicks.
// Each command-line word clicks the object of that name, then a second of frames passes and the labels are printed.
using System;
using UnityEngine;

public static class ShopScene {
	public const float FrameTime = 0.25f;
	public static DianJinDemo shop;

	public static void Main(string[] args) {
		Start();
		foreach (string name in args) {
			Click(name);
			Play(1);
			Console.WriteLine(name + ": " + shop.f_total.text + " " + shop.f_1.text + " " + shop.f_2.text + " " + shop.f_3.text);
		}
	}

	// Builds the scene, sends Start to the shop and then to the listener, and plays past the first balance poll.
	public static void Start() {
		Time.time = 0;
		Time.deltaTime = FrameTime;
		Input.mouseDown = false;
		GameObject listener = new GameObject("DianJinPlatformListener");
		listener.AddComponent<DianJinPlatformListener>();
		GameObject shopObject = new GameObject("DianJinDemo");
		shop = shopObject.AddComponent<DianJinDemo>();
		shop.f_total = Label("f_total", "");
		shop.f_1 = Label("f_1", "(30M币)");
		shop.f_2 = Label("f_2", "(50M币)");
		shop.f_3 = Label("f_3", "(50M币)");
		shop.j1 = Button("j1", 0);
		shop.j2 = Button("j2", 1);
		shop.j3 = Button("j3", 2);
		shop.j4 = Button("j4", 3);
		shopObject.SendMessage("Start");
		listener.SendMessage("Start");
		Play(4);
	}

	private static exSpriteFont Label(string name, string text) {
		exSpriteFont label = new GameObject(name).AddComponent<exSpriteFont>();
		label.text = text;
		return label;
	}

	private static GameObject Button(string name, int column) {
		GameObject button = new GameObject(name);
		button.AddComponent<Collider>().rect = new Rect(column * 100, 0, 100, 100);
		return button;
	}

	public static void Play(float seconds) {
		for (float played = 0; played < seconds; played += FrameTime)
			Frame();
	}

	// One frame with the mouse down at the centre of the named object, or on empty screen.
	public static void Click(string name) {
		Rect rect = GameObject.Find(name)?.collider?.rect ?? new Rect(-10, -10, 0, 0);
		Input.mousePosition = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
		Input.mouseDown = true;
		Frame();
		Input.mouseDown = false;
	}

	private static void Frame() {
		Time.time += Time.deltaTime;
		GameObject.Find("DianJinDemo").SendMessage("Update");
		GameObject.Find("DianJinPlatformListener").SendMessage("Update");
	}
}
