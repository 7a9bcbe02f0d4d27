using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements
using UnityEngine.EventSystems; // Required when using Event data

public class TouchScroll : MonoBehaviour 
{
	
	 // Assumes this component is being placed onto a UI Panel

	public float speed = 1;
	Vector2 pos = new Vector2(-1, 0);
	Vector2 pos2 = new Vector2(-599, 0);
	void Start()
	{
	}
	void Update()
	{
			
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				// Get movement of the finger since last frame
				Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;


				// Dragging moves the panel only while its anchored x lies strictly between -600
				// and 0.
				if(gameObject.GetComponent<RectTransform>().anchoredPosition.x < 0)
				{
					if(gameObject.GetComponent<RectTransform>().anchoredPosition.x > -600){
						 
						transform.Translate(touchDeltaPosition.x * speed, 0, 0);
					}
				}
			}
		}
		// Pulls the panel back into range each frame, to -1 or -599, so the drag check above
		// passes again next frame.
		if(gameObject.GetComponent<RectTransform>().anchoredPosition.x > 0)
		{
			gameObject.GetComponent<RectTransform>().anchoredPosition = pos; 	
		}
		if(gameObject.GetComponent<RectTransform>().anchoredPosition.x < -600)
		{
			gameObject.GetComponent<RectTransform>().anchoredPosition = pos2; 	
		}


	}
}
