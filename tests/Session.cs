/*
 * Wraps one Player, sends console output into Log and runs commands in order, returning itself so
 * that calls can chain. Tests run one at a time because the scene list, GameManager.Instance and
 * Console.Out are shared static state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A player session, as the console start runs it: the level table, frames, pointer and messages, one command a line.
public sealed class Session
{
	readonly StringWriter output = new StringWriter ();
	readonly Player player;

	public Session (params string[] commands)
	{
		Console.SetOut (output);
		player = new Player ();
		Do (commands);
	}

	public string Log { get { return output.ToString (); } }

	public Session Do (params string[] commands)
	{
		foreach (string command in commands)
			player.Do (command);
		return this;
	}

	/// <summary>
	/// Reading from the log's current length returns only what the show command wrote.
	/// </summary>
	public string Show (string name)
	{
		int start = output.GetStringBuilder ().Length;
		Do ("show " + name);
		return output.ToString ().Substring (start);
	}

	public Session Wire (string button, string target, string message)
	{
		return Do ("set " + button + " tk2dButton targetObject " + target, "set " + button + " tk2dButton messageName " + message);
	}

	/// <summary>
	/// Invariant formatting keeps the decimal point a dot in every culture.
	/// </summary>
	public Session Drop (string tool, float x, float y)
	{
		return Do ("down " + tool, FormattableString.Invariant ($"move {x} {y}"), "up");
	}

	public static Transform At (string name)
	{
		return GameObject.Find (name).transform;
	}

	public static float Alpha (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	public static bool Playing (string name)
	{
		GameObject go = GameObject.Find (name);
		return go.audio.isPlaying || go.particleSystem.isPlaying;
	}

	/// <summary>
	/// GameObject.Find makes a placeholder for an unknown name, so these helpers read its parts
	/// instead of getting null.
	/// </summary>
	public static bool Has<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}
}
