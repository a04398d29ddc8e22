/*
 * Holds the balance and a long/short toggle, and eases the marker toward the current bar. Graph
 * calls init first, then trade and moveTo for each bar; Space or a click flips the toggle and
 * swaps the arrows.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public SpriteRenderer arrowUp;
	public SpriteRenderer arrowDown;
	public GUIText balanceText;
	
	public float balance = 1;
	public bool tradeState = true;
	
	Vector3 targetPosition;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame covers the fraction 5*deltaTime of the remaining gap, so the marker eases in
		// rather than snapping.
		transform.position = Vector3.Lerp (transform.position, targetPosition, 5 * Time.deltaTime);
		if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButtonDown (0)) {
			tradeState = !tradeState;
			arrowUp.gameObject.SetActive (tradeState);
			arrowDown.gameObject.SetActive (!tradeState);
		}
	}
	
	public void init (Bar firstBar)
	{
		transform.position = firstBar.transform.position;
		targetPosition = transform.position;
	}
	
	public void moveTo (Bar bar)
	{
		targetPosition = bar.transform.position;
	}
	
	public void trade (float factor)
	{
		// Long multiplies by close/open and short divides, so a ratio of 1.1 turns 1 into 1.1 or
		// about 0.909.
		if (tradeState)
			balance *= factor;
		else
			balance /= factor;
		// The int cast truncates to two decimals, so 1.2378 shows as 1.23.
		balanceText.text = "Balance: " + (int)(balance * 100) / 100f + " BTC";
	}
}
