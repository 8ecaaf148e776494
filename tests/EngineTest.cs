using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine with the game's scenes registered.</summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Host.Reset();
		Scenes.Register();
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Text(string labelName)
	{
		return Find<UILabel>(labelName).text;
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
	}

	/// <summary>Runs frames until the condition holds; fails after the given seconds.</summary>
	protected static void RunUntil(Func<bool> condition, float seconds = 30)
	{
		for(float end = Time.time + seconds; !condition(); Host.Frame(0.1f))
		{
			Assert.True(Time.time < end, "condition not reached in time");
		}
	}
}
