/*
 * Sizes, places and colours one candlestick bar on a log scale from an open and a close price.
 */
using UnityEngine;

public class Bar : MonoBehaviour
{
	public float open;
	public float close;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	
	public void init (float open, float close)
	{
		this.open = open;
		this.close = close;
		
		// Both prices must be positive so that Mathf.Log returns finite values.
		float logOpen = Mathf.Log (open);
		float logClose = Mathf.Log (close);
		// Height is log(close/open); for example, open 1 and close 2 gives about 0.69, and a
		// falling price gives a negative height.
		transform.localScale = new Vector3 (transform.localScale.x, logClose - logOpen, transform.localScale.z);
		transform.localPosition = new Vector3 (transform.localPosition.x, (logOpen + logClose) / 2f, transform.localPosition.z);
		// A positive height (close above open) selects green; zero or negative selects red.
		GetComponent<SpriteRenderer> ().color = transform.localScale.y > 0 ? new Color (0.05882353f, 0.59607846f, 0.05882353f) : new Color (0.59607846f, 0.05882353f, 0.05882353f);
	}
}
