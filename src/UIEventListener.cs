/*
 * Attaches input handling to UI objects through static registration helpers. Each pointer, drag,
 * zoom and joystick helper fetches the matching handler component on the target, adds one if it is
 * absent, and merges the callback into the handler's delegate with Delegate.Combine. Repeated
 * registrations therefore accumulate, and the same callback registered twice runs twice. The
 * Toggle, Slider and Scrollbar helpers instead add a listener to the control's onValueChanged
 * event, which passes the new value and the object to the callback.
 */
using UnityEngine;
using UnityEngine.UI;
public static class UIEventListener
{
    /// <summary>
    /// Combine treats a null side as absent, so the first registration just stores zoomCallback and
    /// a null argument leaves the existing callbacks unchanged.
    /// </summary>
    public static void RegisterOnZoom(GameObject targetObject, FloatGameObjectDelegate zoomCallback, GameObjectDelegate zoomEndCallback)
    {
        var handler = targetObject.GetComponent<NeoScaleHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoScaleHandler>();
        handler.ZoomCallback = (FloatGameObjectDelegate)System.Delegate.Combine(handler.ZoomCallback, zoomCallback);
        handler.EndZoomCallback = (GameObjectDelegate)System.Delegate.Combine(handler.EndZoomCallback, zoomEndCallback);
    }

    /// <summary>
    /// Shares one NeoJoyStickHandler with RegisterOnJoyStick, so down/up callbacks and drag
    /// callbacks registered separately end up on the same component.
    /// </summary>
    public static void RegisterOnJoyStickDonwAndUp(GameObject targetObject, GameObjectVector2Delegate downDelegate, GameObjectVector2Delegate upDelegate)
    {
        var handler = targetObject.GetComponent<NeoJoyStickHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoJoyStickHandler>();
        handler.PointDownCallback = (GameObjectVector2Delegate)System.Delegate.Combine(handler.PointDownCallback, downDelegate);
        handler.PointerUpHandler = (GameObjectVector2Delegate)System.Delegate.Combine(handler.PointerUpHandler, upDelegate);
    }

    /// <summary>
    /// Adds begin, end, drag and zoom callbacks to one joystick handler in a single call; Combine
    /// skips any argument that is null.
    /// </summary>
    public static void RegisterOnJoyStick(GameObject targetObject, GameObjectDelegate beginCallback, GameObjectDelegate endCallback, Vector2GameObjectDelegate dragCallback,FloatGameObjectDelegate zoomCallback, GameObjectDelegate zoomEndCallback)
    {
        var handler = targetObject.GetComponent<NeoJoyStickHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoJoyStickHandler>();
        handler.BeginCallback = (GameObjectDelegate)System.Delegate.Combine(handler.BeginCallback, beginCallback);
        handler.EndCallback = (GameObjectDelegate)System.Delegate.Combine(handler.EndCallback, endCallback);
        handler.DragCallback = (Vector2GameObjectDelegate)System.Delegate.Combine(handler.DragCallback, dragCallback);
        handler.ZoomCallback = (FloatGameObjectDelegate)System.Delegate.Combine(handler.ZoomCallback, zoomCallback);
        handler.EndZoomCallback = (GameObjectDelegate)System.Delegate.Combine(handler.EndZoomCallback, zoomEndCallback);
    }

    /// <summary>
    /// The single-callback helpers from here on follow the same get-or-add-then-Combine pattern,
    /// each on its own handler type.
    /// </summary>
    public static void RegisterOnBeginDrag(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoBeginDragHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoBeginDragHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnCancel(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoCancelHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoCancelHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnDeselect(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoDeselectHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoDeselectHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnDrag(GameObject targetObject, Vector2GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoDragHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoDragHandler>();
        handler.Callback = (Vector2GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    /// <summary>
    /// Removes one drag callback and then destroys the whole NeoDragHandler, so every other drag
    /// callback on the object stops too. When no handler exists, one is added and then destroyed.
    /// </summary>
    public static void RemoveOnDrag(GameObject targetObject, Vector2GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoDragHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoDragHandler>();
        handler.Callback =(Vector2GameObjectDelegate)System.Delegate.Remove(handler.Callback, callback);
        Object.Destroy(targetObject.GetComponent<NeoDragHandler>());  
    }

    public static void RegisterOnDrop(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoDropHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoDropHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnEndDrag(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoEndDragHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoEndDragHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnInitializePotentialDrag(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoInitializePotentialDragHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoInitializePotentialDragHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnMove(GameObject targetObject, Vector2DirectionDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoMoveHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoMoveHandler>();
        handler.Callback = (Vector2DirectionDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    /// <summary>
    /// Click, down and up callbacks receive a Vector2 along with the object.
    /// </summary>
    public static void RegisterOnClick(GameObject targetObject, GameObjectVector2Delegate callback)
    {
        var handler = targetObject.GetComponent<NeoPointerClickHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoPointerClickHandler>();
        handler.Callback = (GameObjectVector2Delegate)System.Delegate.Combine(handler.Callback, callback);
    }

    /// <summary>
    /// Clears every click callback on the object, not just one, and keeps the component; an object
    /// without a click handler is left untouched.
    /// </summary>
    public static void RemoveOnClick(GameObject targetObject)
    {
        if (targetObject.GetComponent<NeoPointerClickHandler>() == null)
        {
            return;
        }
        var handler = targetObject.GetComponent<NeoPointerClickHandler>();
        handler.Callback = null;
    }

    public static void RegisterOnDown(GameObject targetObject, GameObjectVector2Delegate callback)
    {
        var handler = targetObject.GetComponent<NeoPointerDownHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoPointerDownHandler>();
        handler.Callback = (GameObjectVector2Delegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnEnter(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoPointerEnterHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoPointerEnterHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnExit(GameObject targetObject, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoPointerExitHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoPointerExitHandler>();
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    public static void RegisterOnUp(GameObject targetObject, GameObjectVector2Delegate callback)
    {
        var handler = targetObject.GetComponent<NeoPointerUpHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoPointerUpHandler>();
        handler.Callback = (GameObjectVector2Delegate)System.Delegate.Combine(handler.Callback, callback);
    }

    /// <summary>
    /// LongPressTime is overwritten on each call, so the duration from the last registration
    /// applies to every callback on that handler.
    /// </summary>
    public static void RegisterOnLongPress(GameObject targetObject, float longpress, GameObjectDelegate callback)
    {
        var handler = targetObject.GetComponent<NeoLongPressHandler>();
        if (handler == null) handler = targetObject.AddComponent<NeoLongPressHandler>();
        handler.LongPressTime = longpress;
        handler.Callback = (GameObjectDelegate)System.Delegate.Combine(handler.Callback, callback);
    }

    /// <summary>
    /// Uses the Toggle's own onValueChanged event instead of a handler component; if no Toggle is
    /// found, the helper logs an error and registers nothing.
    /// </summary>
    public static void RegisterOnToggle(GameObject toggle, BoolGameObjectDelegate callback)
    {
        Toggle ob = toggle.GetComponent<Toggle>();
        if (ob == null)
        {
            Debug.LogError("[ERROR]RegisterOnToggle Miss Toggle: " + toggle.name);
            return;
        }

        // callback is checked when the event fires, so a null callback adds a listener that does
        // nothing.
        ob.onValueChanged.AddListener((state) =>
        {
            if (callback != null)
            {
                callback(state, toggle);
            }
        });
    }

    /// <summary>
    /// Forwards the slider's new value together with the slider object.
    /// </summary>
    public static void RegisterOnSliderValueChanged(GameObject slider, FloatGameObjectDelegate callback)
    {
        Slider ob = slider.GetComponent<Slider>();

        if (ob == null)
        {
            Debug.LogError("[ERROR]RegisterOnSliderValueChanged Miss Slider: " + slider.name);
            return;
        }

        ob.onValueChanged.AddListener((state) =>
        {
            if (callback != null)
            {
                callback(state, slider);
            }
        });
    }

    /// <summary>
    /// Same pattern for a Scrollbar, whose forwarded value lies between 0 and 1.
    /// </summary>
    public static void RegisterOnScrollbarValueChanged(GameObject scrollBar, FloatGameObjectDelegate callback)
    {
        Scrollbar ob = scrollBar.GetComponent<Scrollbar>();

        if (ob == null)
        {
            Debug.LogError("[ERROR]RegisterOnSliderValueChanged Miss Slider: " + scrollBar.name);
            return;
        }

        ob.onValueChanged.AddListener((state) =>
        {
            if (callback != null)
            {
                callback(state, scrollBar);
            }
        });
    }
}
