using UnityEngine;

public class RestartButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnMouseDown ()
	{
		// Reloads only with at most one touch down.
		if (Input.touchCount <= 1)
			Application.LoadLevel (0);
	}
}
