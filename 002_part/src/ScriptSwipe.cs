/*
 * Detects swipes from the first touch in each frame. The first frame with movement records a start
 * position. The next moving frame compares against it and sends one direction to ob through
 * SendMessage. Nothing more is sent until a frame with zero touch delta resets both flags.
 */
using UnityEngine;
public class ScriptSwipe : MonoBehaviour
{
	public enum SwipeDirection
	{
		Up,
		Down,
		Right,
		Left
	}

	public GameObject ob;
	static public SwipeDirection Swipe;
	private bool swiping = false;
	private bool eventSent = false;
	private Vector2 lastPosition;
	void SendSwipe(SwipeDirection dir)
	{ ob.SendMessage("set_swipe", dir); }
	void Update()
	{
		if (Input.touchCount == 0)
			return;

		Touch touch = Input.GetTouch(0);
		if (touch.deltaPosition.sqrMagnitude != 0)
		{
			if (!swiping)
			{
				swiping = true;
				lastPosition = Input.GetTouch(0).position;
				return;
			}

			if (!eventSent)
			{
				Vector2 moveVector = Input.GetTouch(0).position - lastPosition;
				// Equal horizontal and vertical distances fall to the vertical branch, so a move
				// of (3, -3) gives Down.
				if (Mathf.Abs(moveVector.x) > Mathf.Abs(moveVector.y))
				{
					if (moveVector.x > 0)
						SendSwipe(SwipeDirection.Right);
					else
						SendSwipe(SwipeDirection.Left);
				}
				else
				{
					if (moveVector.y > 0)
						SendSwipe(SwipeDirection.Up);
					else
						SendSwipe(SwipeDirection.Down);
				}
				eventSent = true;
			}
		}
		else
		{
			// Only a frame whose touch does not move ends the gesture, so the next movement starts
			// a new swipe.
			swiping = false;
			eventSent = false;
		}
	}

}
