/*
 * Lists the possible swipe results: none, a tap, or one of eight directions.
 */
using UnityEngine;

public enum ESwipeDirection
{
	None,
	Tap,
	Up,
	Down,
	Left,
	Right,
	UpLeft,
	UpRight,
	DownLeft,
	DownRight
};
