using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the host's scenes as a player would, and reads what they show.
/// </summary>
static class Play
{
	/// <summary>
	/// Starts afresh in the host's scene under an English culture, and runs its first frame; before
	/// runs on the empty saved data, ahead of the scene.
	/// </summary>
	public static void Open(string scene, Action before = null)
	{
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
		EngineLoop.Reset();
		before?.Invoke();
		Scenes.Open(scene);
		EngineLoop.Step();
	}

	public static void Do(params string[] lines)
	{
		foreach(string line in lines)
			Assert.True(Host.Do(line), line);
	}

	public static T Get<T>(string name) where T : Component =>
		EngineLoop.objects.Where(o => o.name == name).Select(o => o.GetComponent<T>()).First(c => c);

	public static string Text(string name) => Get<Text>(name).text;

	public static bool Shown(string name) => EngineLoop.objects.Any(o => o.name == name && o.activeInHierarchy);

	public static string[] Panels() => EngineLoop.objects.Where(o => o.activeInHierarchy && o.name.EndsWith("Panel")).Select(o => o.name).ToArray();
}
