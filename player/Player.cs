// The start: a console host that does Unity's part for the game's scripts. It holds the level table, loads level 0,
// then carries out one command a line (see the README) and ends at the end of input or when the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
	/// <summary>
	/// Level number n builds a GameObject named levels[n] carrying the script type of that name,
	/// e.g. load 4 gives a treatmentScene object with a treatmentScene component; numbers from 6 up
	/// build nothing.
	/// </summary>
	static readonly string[] levels = { "MainMenu", "selectionScene", "InstructionScene", "checkingScene", "treatmentScene", "LastScene" };
	/// <summary>
	/// Part searches these in order, so a type in the game's assembly wins over an engine type of
	/// the same name.
	/// </summary>
	static readonly Assembly[] assemblies = { typeof(MainMenu).Assembly, typeof(GameObject).Assembly };
	/// <summary>
	/// Show leaves these out of its scripts list, since their state already appears under sprite,
	/// animation and enabled.
	/// </summary>
	static readonly string[] tk2dParts = { "tk2dSprite", "tk2dSpriteAnimator", "tk2dButton" };

	public static void Main ()
	{
		Player player = new Player ();
		string line;
		// Stops as soon as a command sets quit, even if more lines follow.
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null)
			player.Do (line);
	}

	public Player ()
	{
		// The level table must be hooked in before load 0, or the load would clear the scene and
		// build nothing.
		PlayerLoop.Reset ();
		PlayerLoop.levelTable = BuildLevel;
		// The load happens at the end of that frame, so level 0's scripts first get Start on the
		// next frame.
		Do ("load 0");
	}

	static void BuildLevel (int level)
	{
		Console.WriteLine ("level " + level);
		if (level < levels.Length)
			new GameObject (levels [level]).AddComponent (Part (levels [level]));
	}

	public void Do (string line)
	{
		// Text after '#' is dropped and the rest split on any whitespace, so "move 10 20 # drag"
		// gives move, 10, 20; a blank or comment-only line does nothing.
		string[] words = line.Split ('#') [0].Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Missing words, bad numbers and unknown names are reported and skipped; any other
		// exception type is not caught here and leaves Main.
		try {
			Run (words);
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine ("cannot do '" + line.Trim () + "': " + e.Message);
		}
	}

	void Run (string[] w)
	{
		switch (w [0]) {
		case "load":
			// LoadLevel only records the level; the Frame after it swaps the scene.
			Application.LoadLevel (int.Parse (w [1], CultureInfo.InvariantCulture));
			PlayerLoop.Frame ();
			break;
		case "add":
			GameObject.Find (w [1]).AddComponent (Part (w [2]));
			break;
		case "set":
			// set OBJECT PART FIELD VALUE: the field's type decides how VALUE is read.
			Set (PartOf (w [1], w [2]), w [3], w [4]);
			break;
		case "place":
			Place (GameObject.Find (w [1]).transform, w);
			break;
		case "down":
			if (!PlayerLoop.Press (GameObject.Find (w [1])))
				Console.WriteLine (w [1] + " has no enabled collider: nothing pressed");
			break;
		case "move":
			// The frame lets the held object's OnMouseDrag see the new pointer position.
			Input.mousePosition = new Vector3 (Number (w [1]), Number (w [2]), 0f);
			PlayerLoop.Frame ();
			break;
		case "up":
			PlayerLoop.Release ();
			break;
		case "click":
			Run (new[] { "down", w [1] });
			PlayerLoop.Release ();
			break;
		case "hit":
			// The first object receives OnTriggerEnter2D; the second must carry an enabled
			// Collider2D.
			if (!PlayerLoop.Trigger (GameObject.Find (w [1]), GameObject.Find (w [2])))
				Console.WriteLine (w [2] + " has no enabled 2D collider: no trigger");
			break;
		case "key":
			// The key is held for exactly one frame; its name must match a KeyCode member exactly.
			PlayerLoop.Key (Enum.Parse<KeyCode> (w [1]));
			break;
		case "platform":
			Application.platform = Enum.Parse<RuntimePlatform> (w [1]);
			break;
		case "wait":
			// Seconds become 30 frames each, rounded: wait 0.5 runs 15 frames, wait 0.01 none.
			for (int frames = (int)Math.Round (Number (w [1]) * 30); frames > 0 && !PlayerLoop.quit; frames--)
				PlayerLoop.Frame ();
			break;
		case "show":
			Console.WriteLine (Show (GameObject.Find (w [1])));
			break;
		default:
			throw new ArgumentException ("no such command");
		}
	}

	/// <summary>
	/// Matches the bare type name, ignoring namespace, and only Component types.
	/// </summary>
	static Type Part (string name)
	{
		foreach (Assembly assembly in assemblies)
			foreach (Type type in assembly.GetTypes ())
				if (type.Name == name && typeof(Component).IsAssignableFrom (type))
					return type;
		throw new ArgumentException ("no script or part named " + name);
	}

	static Component PartOf (string objectName, string typeName)
	{
		Component part = GameObject.Find (objectName).GetComponent (Part (typeName));
		if (!part)
			throw new ArgumentException (objectName + " has no " + typeName);
		return part;
	}

	static void Set (Component part, string fieldName, string text)
	{
		// Private fields declared in a base class are not found by this lookup.
		FieldInfo field = part.GetType ().GetField (fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (field == null)
			throw new ArgumentException (part.GetType ().Name + " has no field " + fieldName);
		field.SetValue (part, Value (field.FieldType, text));
	}

	static object Value (Type type, string text)
	{
		// A List<Vector3> field takes "0,0;1,2,3" as (0,0,0) and (1,2,3); a component field takes
		// the name of an object carrying that component type.
		if (type == typeof(float))
			return Number (text);
		if (type == typeof(bool))
			return bool.Parse (text);
		if (type == typeof(string))
			return text;
		if (type == typeof(GameObject))
			return GameObject.Find (text);
		if (typeof(Component).IsAssignableFrom (type))
			return PartOf (text, type.Name);
		if (type == typeof(List<Vector3>))
			return text.Split (';').Select (Point).ToList ();
		throw new ArgumentException ("a " + type.Name + " cannot be set");
	}

	static void Place (Transform t, string[] w)
	{
		t.position = new Vector3 (Number (w [2]), Number (w [3]), t.position.z);
		// Scale changes only when both scale words are given, and z is kept in both: place box 1 2
		// 3 4 sets position (1,2,z) and scale (3,4,z).
		if (w.Length > 5)
			t.localScale = new Vector3 (Number (w [4]), Number (w [5]), t.localScale.z);
	}

	static Vector3 Point (string text)
	{
		float[] n = text.Split (',').Select (Number).ToArray ();
		return new Vector3 (n [0], n [1], n.Length > 2 ? n [2] : 0f);
	}

	static float Number (string text)
	{
		// Invariant culture, so the decimal mark is a dot whatever the machine's locale.
		return float.Parse (text, NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Builds one line of label and value pairs, with "-" where the object lacks that part.
	/// </summary>
	static string Show (GameObject go)
	{
		tk2dSprite sprite = go.GetComponent<tk2dSprite> ();
		tk2dSpriteAnimator animator = go.GetComponent<tk2dSpriteAnimator> ();
		Renderer renderer = go.renderer;
		// Collider is not a Behaviour, so its enabled flag is checked inline instead of through
		// Enabled.
		string[] enabled = {
			Enabled (go.GetComponent<tk2dButton> (), "button"),
			go.GetComponent<Collider> () && go.GetComponent<Collider> ().enabled ? "collider" : null,
			Enabled (go.GetComponent<Collider2D> (), "collider2D")
		};
		IEnumerable<string> scripts = go.components.OfType<MonoBehaviour> ().Select (c => c.GetType ().Name).Where (n => !tk2dParts.Contains (n));
		return string.Join (" ", go.name,
			"position", go.transform.position, "scale", go.transform.localScale, "rotation", go.transform.localEulerAngles,
			"alpha", sprite ? sprite.color.a.ToString ("0.####", CultureInfo.InvariantCulture) : "-",
			"sprite", sprite ? sprite.spriteName : "-",
			"flips", sprite && (sprite.FlipX || sprite.FlipY) ? (sprite.FlipX ? "x" : "") + (sprite.FlipY ? "y" : "") : "-",
			"order", renderer ? renderer.sortingOrder.ToString () : "-",
			"animation", animator ? (animator.Playing ? "playing" : "stopped") : "-",
			"sound", go.audio ? (go.audio.isPlaying ? "playing" : "stopped") : "-",
			"particles", go.particleSystem ? (go.particleSystem.isPlaying ? "playing" : "stopped") : "-",
			"active", go.activeSelf ? "yes" : "no",
			"enabled", string.Join (",", enabled.Where (e => e != null).DefaultIfEmpty ("-")),
			"scripts", scripts.Any () ? string.Join (",", scripts) : "-");
	}

	static string Enabled (Behaviour part, string label)
	{
		return part && part.enabled ? label : null;
	}
}
