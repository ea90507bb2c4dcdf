using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game anew, as the example does: an empty save, the managers, the Lobby.
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Singleton<DataManager>.Instance.LoadData();
		SelectMap_New.Difficult_Int = 0;
		Levels.Start();
	}

	protected static GameData Data { get { return Singleton<DataManager>.Instance.gameData; } }

	protected static T Open<T>(string level, string name) where T : Component
	{
		Levels.Load(level);
		Engine.Frame(0.25f);
		return Get<T>(name);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	// A message as a button or the host sends it, and the frame after it.
	protected static void Send(string name, string message, object value = null)
	{
		GameObject.Find(name).SendMessage(message, value);
		Engine.Frame(0.25f);
	}

	protected static void Wait(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.25f) Engine.Frame(0.25f);
	}

	protected static int Played(int sound)
	{
		return EffectManager.instance.Audio_Effect[sound].playCount;
	}

	protected static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
