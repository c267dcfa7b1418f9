/*
 * Each unusable command, whatever its fault, gives exactly one "cannot do" log line, and the
 * session still runs the load 1 that follows.
 */
using UnityEngine;
using Xunit;

public class RuleTests
{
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
