// Replacement for 2D Toolkit (tk2d), written from the game's calls: a sprite keeps its colour, flips and the sprite it
// shows; an animator keeps whether it plays; a button sends its message to its target when clicked while enabled.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	internal List<string> spriteNames = new List<string> ();

	public int GetSpriteIdByName (string name)
	{
		if (!spriteNames.Contains (name))
			spriteNames.Add (name);
		return spriteNames.IndexOf (name);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1f, 1f, 1f, 1f);
	public bool FlipX;
	public bool FlipY;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData ();
	internal string spriteName = "-";

	public void SetSprite (int newSpriteId)
	{
		spriteName = Collection.spriteNames [newSpriteId];
	}

	public Bounds GetBounds ()
	{
		return new Bounds (Vector3.zero, new Vector3 (1f, 1f, 0f));
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play ()
	{
		Playing = true;
	}

	public void Stop ()
	{
		Playing = false;
	}
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp ()
	{
		if (enabled && targetObject && messageName != "")
			targetObject.SendMessage (messageName);
	}
}
