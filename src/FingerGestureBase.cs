/*
 * Base component that hooks inspector-assigned drag, pinch and tap recognizers to virtual no-op
 * handlers while it is enabled and unhooks them on disable, so subclasses override only the
 * handlers they need.
 */
using UnityEngine;

public class FingerGestureBase : MonoBehaviour
{
	public DragRecognizer dr;
	
	public PinchRecognizer pr;
	
	public TapRecognizer tr;

	protected virtual void OnEnable()
	{
		if (dr != null)
		{
			dr.OnGesture += OnDrag;
		}
		if (pr != null)
		{
			pr.OnGesture += OnPinch;
		}
		if (tr != null)
		{
			tr.OnGesture += OnTap;
		}
	}

	protected virtual void OnDisable()
	{
		if (dr != null)
		{
			dr.OnGesture -= OnDrag;
		}
		if (pr != null)
		{
			pr.OnGesture -= OnPinch;
		}
		if (tr != null)
		{
			tr.OnGesture -= OnTap;
		}
	}

	protected virtual void OnDrag(DragGesture gesture)
	{
	}

	protected virtual void OnPinch(PinchGesture gesture)
	{
	}

	protected virtual void OnTap(TapGesture gesture)
	{
	}
}
