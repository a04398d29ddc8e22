/*
 * Reads the level file named by the first argument, builds the objects that Graph and Player are
 * wired to, and runs the scene: a background thread steps it every 20 ms while the main thread
 * keeps the last console line for the next step.
 */
using System;
using System.Threading;
using UnityEngine;

public class Program
{
	public static void Build (string level)
	{
		Graph graph = new GameObject ("Graph").AddComponent<Graph> ();
		graph.levelFile = new TextAsset { text = level };
		graph.barTransform = new GameObject ("Bar").AddComponent<Bar> ().transform;
		graph.barTransform.gameObject.AddComponent<SpriteRenderer> ();
		Player player = graph.player = new GameObject ("Player").AddComponent<Player> ();
		player.arrowUp = new GameObject ("ArrowUp").AddComponent<SpriteRenderer> ();
		player.arrowDown = new GameObject ("ArrowDown").AddComponent<SpriteRenderer> ();
		player.arrowDown.gameObject.activeSelf = false;
		player.balanceText = new GameObject ("Balance").AddComponent<GUIText> ();
		graph.winObject = new GameObject ("Win").transform;
		graph.winObject.gameObject.activeSelf = false;
		new GameObject ("Restart").AddComponent<RestartButton> ();
	}

	static void Main (string[] args)
	{
		Application.levels = new Action[] { () => Build (System.IO.File.ReadAllText (args [0])) };
		Application.LoadLevel (0);
		string typed = "";
		new Thread (() => {
			for (;;) {
				Thread.Sleep (20);
				// Exchange gives each typed line to one step only and clears it, so lines typed
				// between two steps overwrite each other.
				Application.Step (0.02f, Interlocked.Exchange (ref typed, ""));
			}
		}) { IsBackground = true }.Start ();
		for (string line; (line = Console.ReadLine ()) != null;)
			typed = line;
	}
}
