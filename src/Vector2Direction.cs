/*
 * Callback that passes a Vector2 value together with an EventSystems MoveDirection.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public delegate void Vector2DirectionDelegate(Vector2 valueState, MoveDirection direction);
