/*
 * Builds levels through Program.Build and steps the scene by hand with chosen times and input
 * lines, then checks bar geometry, balance text, arrow and win visibility, and restarts.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	static Graph Load (string level)
	{
		Application.levels = new System.Action[] { () => Program.Build (level) };
		Application.LoadLevel (0);
		// A zero-time step runs Start on the active components before the test inspects the scene.
		Application.Step (0, "");
		return Scene ();
	}

	static Graph Scene () => Application.scene [0].transform.GetComponent<Graph> ();

	[Fact]
	public void LoadingMakesBars ()
	{
		Load ("100,200\n200,100");
		// Build makes eight objects, so indices 8 and 9 are the first two created after them, here
		// the bars for the two rows.
		Transform up = Application.scene [8].transform, down = Application.scene [9].transform;
		// For 100 to 200 the bar spans log 100 to log 200: height log 2, centre (log 100 + log
		// 200) / 2 = log 20000 / 2.
		Assert.Equal (Mathf.Log (2), up.localScale.y, 5);
		Assert.Equal (Mathf.Log (20000) / 2, up.localPosition.y, 5);
		Assert.Equal (-up.localScale.y, down.localScale.y);
		Assert.Equal (0.1f, down.localPosition.x);
		Assert.True (up.GetComponent<SpriteRenderer> ().color.g > down.GetComponent<SpriteRenderer> ().color.g);
	}

	[Fact]
	public void PlayingSettlesBars ()
	{
		Graph graph = Load ("100,123.9\n100,50");
		GUIText balance = graph.player.balanceText;
		Application.Step (0.1f, "");
		Assert.Null (balance.text);
		Application.Step (1, "");
		Assert.Equal ("Balance: 1.23 BTC", balance.text);
		Assert.False (graph.winObject.gameObject.activeSelf);
		Application.Step (0, "");
		Assert.Equal ("Balance: 0.61 BTC", balance.text);
		Assert.True (graph.winObject.gameObject.activeSelf);
	}

	[Fact]
	public void SwitchingBetsDown ()
	{
		Player player = Load ("100,200").player;
		Application.Step (0, "space");
		Assert.True (player.arrowDown.gameObject.activeSelf && !player.arrowUp.gameObject.activeSelf);
		Application.Step (0.2f, "click");
		Assert.Equal ("Balance: 0.5 BTC", player.balanceText.text);
		Assert.True (player.tradeState);
	}

	[Fact]
	public void RestartingReloads ()
	{
		Load ("100,200");
		Application.Step (0.2f, "click Restart");
		Graph again = Scene ();
		Assert.Equal (1, again.player.balance);
		Input.touchCount = 2;
		Application.Step (0, "click Restart");
		Input.touchCount = 0;
		// With two touches the second Restart click leaves the scene as it was, so the same Graph
		// remains.
		Assert.Same (again, Scene ());
	}
}
