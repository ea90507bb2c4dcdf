// The start: the host's part. It builds the Lobby, then reads lines from standard input and prints
// after each what changed on screen (README: "The example").
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Dictionary<object, string> shown = new Dictionary<object, string>();
		string level = null;
		Levels.Start();
		string line = "";
		while (line != null)
		{
			if (line != "")
			{
				try
				{
					Run(line.Split(' '));
				}
				catch (Exception e)
				{
					Console.WriteLine("Error: " + e.Message);
				}
			}
			// A level that the game asks for opens as the host's own load does.
			while (Application.requestedLevel != null)
			{
				string next = Application.requestedLevel;
				Application.requestedLevel = null;
				Levels.Load(next);
				Frames(0);
			}
			if (level != Levels.current) Console.WriteLine("level " + Levels.current);
			level = Levels.current;
			shown = Print(shown);
			line = Console.ReadLine();
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "load":
				Levels.Load(words[1]);
				Frames(0);
				return;
			case "wait":
				Frames(float.Parse(words[1], CultureInfo.InvariantCulture));
				return;
			case "escape":
				Input.keyDown = KeyCode.Escape;
				Frames(0);
				return;
			case "click":
				GUI.click = string.Join(" ", words, 1, words.Length - 1);
				Frames(0);
				return;
		}
		GameObject target = GameObject.Find(words[0]);
		if (target == null) throw new ArgumentException("no object " + words[0] + " is shown");
		object value = null;
		if (words.Length > 2)
		{
			int number;
			value = int.TryParse(words[2], out number) ? (object)number : float.Parse(words[2], CultureInfo.InvariantCulture);
		}
		target.SendMessage(words[1], value);
		Frames(0);
	}

	// Runs the frames of that many seconds at the game's frame rate, one frame at least.
	static void Frames(float seconds)
	{
		float deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
		int frames = Math.Max(1, (int)Math.Round(seconds / deltaTime));
		for (int i = 0; i < frames; i++) Engine.Frame(deltaTime);
	}

	// What is on screen now, printed against what was: "+" shown, "-" hidden (the objects of a level
	// closed go unsaid), a new value for the rest; a sound started; the labels drawn by OnGUI.
	static Dictionary<object, string> Print(Dictionary<object, string> before)
	{
		Dictionary<object, string> now = new Dictionary<object, string>();
		foreach (GameObject o in Engine.objects)
		{
			if (!o.activeInHierarchy) continue;
			now[o] = Describe(o);
			AudioSource sound = o.GetComponent<AudioSource>();
			if (sound != null) now[sound] = sound.playCount.ToString();
		}
		now["GUI"] = string.Join(" | ", GUI.labels);
		foreach (object key in before.Keys)
			if (key is GameObject && !now.ContainsKey(key) && Engine.objects.Contains((GameObject)key)) Console.WriteLine("- " + Path((GameObject)key));
		foreach (KeyValuePair<object, string> item in now)
		{
			string old;
			bool had = before.TryGetValue(item.Key, out old);
			if (had && old == item.Value) continue;
			if (item.Key is GameObject) Console.WriteLine((had ? "  " : "+ ") + Path((GameObject)item.Key) + item.Value);
			else if (item.Key is AudioSource && item.Value != "0") Console.WriteLine("sound " + Path(((AudioSource)item.Key).gameObject));
			else if (item.Key is string && item.Value != "") Console.WriteLine("GUI " + item.Value);
		}
		return now;
	}

	static string Describe(GameObject o)
	{
		string text = "";
		UILabel label = o.GetComponent<UILabel>();
		if (label != null) text += " \"" + label.text.Replace("\n", "\\n") + "\"";
		UISprite sprite = o.GetComponent<UISprite>();
		if (sprite != null) text += " [" + sprite.spriteName + "]" + (sprite.alpha < 1 ? " alpha " + sprite.alpha.ToString(CultureInfo.InvariantCulture) : "");
		UISlider slider = o.GetComponent<UISlider>();
		if (slider != null) text += " value " + slider.value.ToString(CultureInfo.InvariantCulture);
		AudioSource sound = o.GetComponent<AudioSource>();
		if (sound != null && sound.mute) text += " muted";
		TextMesh mesh = o.GetComponent<TextMesh>();
		if (mesh != null) text += " \"" + mesh.text + "\"";
		Animator animator = o.GetComponent<Animator>();
		if (animator != null && animator.lastTrigger != null) text += " animation " + animator.lastTrigger;
		ParticleSystem particle = o.GetComponent<ParticleSystem>();
		if (particle != null && particle.isPlaying) text += " playing";
		return text;
	}

	static string Path(GameObject o)
	{
		return o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;
	}
}
