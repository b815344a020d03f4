/*
 * Lists seven serializable touch-control states; no transitions are defined here.
 */
using UnityEngine;

[System.Serializable]
public enum ControlState 
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
