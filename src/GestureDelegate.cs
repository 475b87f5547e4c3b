/*
 * Callback types for drag, pinch, tap and twist gestures, each receiving its gesture object.
 */
using UnityEngine;

public delegate void DragGestureDelegate(DragGesture gesture);
public delegate void PinchGestureDelegate(PinchGesture gesture);
public delegate void TapGestureDelegate(TapGesture gesture);
public delegate void TwistGestureDelegate(TwistGesture gesture);
