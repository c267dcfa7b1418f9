using UnityEngine;
using Xunit;

public class RuleTests
{
	class Receiver : MonoBehaviour
	{
		public int calls;

		void Done ()
		{
			calls++;
		}
	}

	static Receiver Tween (string loop, string ease = "linear")
	{
		new Session ();
		Receiver r = new GameObject ("receiver").AddComponent<Receiver> ();
		iTween.MoveTo (GameObject.Find ("ball"), iTween.Hash ("x", 2, "time", 1f, "easeType", System.Enum.Parse<iTween.EaseType> (ease),
			"looptype", System.Enum.Parse<iTween.LoopType> (loop), "oncomplete", "Done", "oncompletetarget", r.gameObject));
		return r;
	}

	[Fact]
	public void ScriptStartsOnTheNextFrame ()
	{
		Session s = new Session ("add cloud CloudMovement");
		Assert.False (Session.Has<iTween> ("cloud"));
		s.Do ("wait 0.04");
		Assert.True (Session.Has<iTween> ("cloud"));
	}

	[Fact]
	public void ScriptFaultIsLoggedAndPlayGoesOn ()
	{
		Session s = new Session ("add sponge DragAlphaDEC", "set sponge DragAlphaDEC maxX 9", "set sponge DragAlphaDEC maxY 9",
			"set sponge DragAlphaDEC spr stain", "set sponge DragAlphaDEC sound hum", "down sponge", "move 1 1", "wait 1");
		Assert.Contains ("NullReferenceException", s.Log);
		Assert.Equal (0.845f, Session.Alpha ("stain"), 3);
	}

	[Fact]
	public void MessageWithNoReceiverIsLogged ()
	{
		Session s = new Session ().Wire ("btn", "MainMenu", "noSuchAction").Do ("click btn");
		Assert.Contains ("SendMessage noSuchAction has no receiver!", s.Log);
	}

	[Fact]
	public void TweenEndsOnItsTargetAndCallsBackOnce ()
	{
		Receiver r = Tween ("none", "easeOutBounce");
		PlayerLoopFrames (40);
		Assert.Equal (2f, Session.At ("ball").position.x);
		Assert.Equal (1, r.calls);
		Assert.False (Session.Has<iTween> ("ball"));
	}

	[Fact]
	public void StoppedTweenStaysWhereItIs ()
	{
		Receiver r = Tween ("none");
		PlayerLoopFrames (16);
		float x = Session.At ("ball").position.x;
		Assert.InRange (x, 0.9f, 1.1f);
		iTween.Stop (GameObject.Find ("ball"));
		PlayerLoopFrames (30);
		Assert.Equal (x, Session.At ("ball").position.x);
		Assert.Equal (0, r.calls);
	}

	[Fact]
	public void PingPongTweenNeverCallsBack ()
	{
		Receiver r = Tween ("pingPong");
		PlayerLoopFrames (46);
		Assert.InRange (Session.At ("ball").position.x, 0.9f, 1.1f);
		PlayerLoopFrames (120);
		Assert.Equal (0, r.calls);
	}

	static void PlayerLoopFrames (int frames)
	{
		for (int i = 0; i < frames; i++)
			PlayerLoop.Frame ();
	}

	[Theory]
	[InlineData ("add X NoSuchScript")]
	[InlineData ("set X tk2dButton nothing 1")]
	[InlineData ("place X 1 y")]
	[InlineData ("fly X")]
	public void PlayerSaysWhatItCannotDoAndGoesOn (string command)
	{
		Session s = new Session ("load 2", command, "load 1");
		Assert.Single (s.Log.Split ('\n'), line => line.StartsWith ("cannot do '" + command + "'"));
		Assert.Equal (1, Application.loadedLevel);
	}
}
