/*
 * Builds a row of bars from comma-separated open,close lines in a text asset, then advances the
 * player one bar per timer tick, applying each bar's close/open ratio to the balance. Update
 * indexes the bars that Start builds, and after the last bar it shows the win object and stops.
 */
using UnityEngine;

public class Graph : MonoBehaviour
{
	public float barWidth = 0.1f;
	float timePerBar = 0.15f;
	
	public TextAsset levelFile;
	public Transform barTransform;
	public Player player;
	
	public Transform winObject;
	
	Bar[] bars;
	
	int barIndex;
	float timer;
	
	bool victory;
	
	void Start ()
	{
		// Every line, including any after a final newline, must hold two numbers separated by a
		// comma.
		string[] lines = levelFile.text.Split ('\n');
		bars = new Bar[lines.Length];
		int i = 0;
		foreach (string line in lines) {
			string[] values = line.Split (',');
			bars [i] = (Instantiate (barTransform) as Transform).GetComponent<Bar> ();
			bars [i].transform.parent = transform;
			bars [i].init (System.Convert.ToSingle (values [0]), System.Convert.ToSingle (values [1]));
			Vector3 p = bars [i].transform.localPosition;
			p.x = i * barWidth;
			bars [i].transform.localPosition = p;
			Vector3 s = bars [i].transform.localScale;
			s.x = barWidth;
			bars [i].transform.localScale = s;
			i++;
		}
		
		player.init (bars [0]);
	}
	
	void Update ()
	{
		if (victory)
			return;
		timer += Time.deltaTime;
		// Bar n fires once total time reaches (n+1)*0.15 s, so bar 2 fires at 0.45 s; each frame
		// handles at most one bar.
		if (timer >= (barIndex + 1) * timePerBar) {
			player.trade (bars [barIndex].close / bars [barIndex].open);
			barIndex++;
			if (barIndex == bars.Length) {
				victory = true;
				winObject.gameObject.SetActive (true);
			} else {
				player.moveTo (bars [barIndex]);
			}
		}
	}
}
