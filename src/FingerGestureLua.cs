/*
 * Forwards tap, pinch, drag and swipe gestures from recognizers on this GameObject to Lua
 * functions of the same names, passing the gesture object along.
 */
using UnityEngine;

public class FingerGestureLua : MonoBehaviour
{
	/// <summary>
	/// Recognizers are looked up once here, and any that is missing is skipped.
	/// </summary>
	private void Start()
	{
		TapRecognizer component = base.transform.GetComponent<TapRecognizer>();
		if (component != null)
		{
			component.OnGesture += OnTap;
		}
		PinchRecognizer component2 = base.transform.GetComponent<PinchRecognizer>();
		if (component2 != null)
		{
			component2.OnGesture += OnPinch;
		}
		DragRecognizer component3 = base.transform.GetComponent<DragRecognizer>();
		if (component3 != null)
		{
			component3.OnGesture += OnDrag;
		}
		SwipeRecognizer component4 = base.transform.GetComponent<SwipeRecognizer>();
		if (component4 != null)
		{
			component4.OnGesture += OnSwipe;
		}
	}

	private void OnDrag(DragGesture gesture)
	{
		// The driver is looked up by StaticConst.CurrentState on every gesture, so changing that
		// state redirects later gestures. Nothing happens in Lua when the driver is not
		// initialized or lacks the function.
		MonoBehaviourSingleton<Assets.Scripts.Common.LogicDriver>.Get(StaticConst.CurrentState, false).CallFunction("OnDrag", new object[] { gesture });
	}

	private void OnPinch(PinchGesture gesture)
	{
		MonoBehaviourSingleton<Assets.Scripts.Common.LogicDriver>.Get(StaticConst.CurrentState, false).CallFunction("OnPinch", new object[] { gesture });
	}

	private void OnTap(TapGesture gesture)
	{
		MonoBehaviourSingleton<Assets.Scripts.Common.LogicDriver>.Get(StaticConst.CurrentState, false).CallFunction("OnTap", new object[] { gesture });
	}

	private void OnSwipe(SwipeGesture gesture)
	{
		MonoBehaviourSingleton<Assets.Scripts.Common.LogicDriver>.Get(StaticConst.CurrentState, false).CallFunction("OnSwipe", new object[] { gesture });
	}
}
