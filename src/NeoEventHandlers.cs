/*
 * Turns Unity EventSystem events into assignable delegates: most classes implement one handler
 * interface and, when their delegate is set, pass on one part of the event data, such as the
 * raycast hit, the selected object or the drag delta. NeoJoyStickHandler adds per-frame polling of
 * the scroll wheel and two-finger touches. Its flags let a drag steer an on-screen stick, while
 * scroll or pinch input ends that drag and reports zoom instead. NeoLongPressHandler and
 * NeoScaleHandler likewise poll in Update, for a held press and for a pinch.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using Assets.Scripts.Common.Manager.Asset;

public class NeoBeginDragHandler : MonoBehaviour, IBeginDragHandler
{
    /// <summary>
    /// Null by default, in which case the event is ignored; otherwise it receives the object under
    /// the pointer at drag start, which is null when the raycast hit nothing.
    /// </summary>
    public GameObjectDelegate Callback;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerCurrentRaycast.gameObject);
        }
    }
}

public class NeoCancelHandler : MonoBehaviour, ICancelHandler
{
    public GameObjectDelegate Callback;

    public void OnCancel(BaseEventData eventData)
    {
        if (Callback != null)
        {
            // Passes the event system's selected object rather than a raycast hit, as cancel is
            // driven by the current selection and not by pointer position.
            Callback(eventData.selectedObject);
        }
    }
}

public class NeoDeselectHandler : MonoBehaviour, IDeselectHandler
{
    public GameObjectDelegate Callback;

    public void OnDeselect(BaseEventData eventData)
    {
        if (Callback != null)
        {
           Callback(eventData.selectedObject);
        }
    }
}

public class NeoDragHandler : MonoBehaviour, IDragHandler
{
    public Vector2GameObjectDelegate Callback;

    public void OnDrag(PointerEventData eventData)
    {
        if (Callback != null)
        {
            // delta is the pointer movement since the previous drag event, in screen pixels;
            // pointerDrag is the object receiving the drag, which can differ from whatever is
            // under the pointer now.
            Callback(eventData.delta, eventData.pointerDrag);
        }
    }
}

public class NeoDropHandler : MonoBehaviour, IDropHandler
{
    public GameObjectDelegate Callback;

    public void OnDrop(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerCurrentRaycast.gameObject);
        }
    }
}

public class NeoEndDragHandler : MonoBehaviour, IEndDragHandler
{
    public GameObjectDelegate Callback;

    public void OnEndDrag(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerCurrentRaycast.gameObject);
        }
    }
}

public class NeoInitializePotentialDragHandler : MonoBehaviour, IInitializePotentialDragHandler
{
    public GameObjectDelegate Callback;

    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerCurrentRaycast.gameObject);
        }
    }
}

/// <summary>
/// 遥感系统
/// </summary>
public class NeoJoyStickHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// 需要绑定物体
    /// </summary>
    [SerializeField]
    private RectTransform joyPanel;

    /// <summary>
    /// 需要绑定物体
    /// </summary>
    [SerializeField]
    private RectTransform joyRoot;
    
    /// <summary>
    /// 需要绑定物体
    /// </summary>
    [SerializeField]
    private RectTransform joyThumb;
    
    
    
    private Vector2 _cachedPos;
    private bool _inDragMode;
    private bool _init;
    /// <summary>
    /// Set by Update on scroll or on a moving two-finger touch; drag events are ignored until a
    /// frame with neither clears it.
    /// </summary>
    private bool _inZoomMode;

    /// <summary>
    /// Screen diagonal in pixels, set in Awake; pinch spacing is divided by it, e.g. fingers 400 px
    /// apart on a 1920x1080 screen give 400 / 2202.9 ≈ 0.18.
    /// </summary>
    private float _maxPixSize = 0f;
    private bool _someOneClicked;
    private Camera _uiCamera;
    
    /// <summary>
    /// 开始拖拉触发
    /// </summary>
    public GameObjectDelegate BeginCallback;

    /// <summary>
    /// 拖拉中触发
    /// </summary>
    public Vector2GameObjectDelegate DragCallback;

    /// <summary>
    /// 结束拖拉触发
    /// </summary>
    public GameObjectDelegate EndCallback;
    
    /// <summary>
    /// 结束缩放触发
    /// </summary>
    public GameObjectDelegate EndZoomCallback;

    /// <summary>
    /// 按下触发
    /// </summary>
    public GameObjectVector2Delegate PointDownCallback;

    /// <summary>
    /// 抬起触发
    /// </summary>
    public GameObjectVector2Delegate PointerUpHandler;

    /// <summary>
    /// 缩放触发
    /// </summary>
    public FloatGameObjectDelegate ZoomCallback;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (!_init)
        {
            return;
        }

        if (_inZoomMode)
        {
            return;
        }

        if (_someOneClicked)
        {
            return;
        }

        _inDragMode = true;
        Vector2 localPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(joyRoot, eventData.position, _uiCamera, out localPos);
        _cachedPos = localPos;
        // Offsets the panel by the pivot's distance from the centre, scaled by the root size:
        // pivot (0,0) and size 200x100 give m = (-0.5,-0.5) and n = (-100,-50), while a centred
        // pivot adds nothing.
        Vector2 m = joyRoot.pivot - new Vector2(0.5f, 0.5f);
        Vector2 n = new Vector2(joyRoot.sizeDelta.x * m.x, joyRoot.sizeDelta.y * m.y);
        joyPanel.anchoredPosition = localPos + n;
        if (BeginCallback != null)
        {
            BeginCallback(eventData.pointerCurrentRaycast.gameObject);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!_init)
        {
            return;
        }

        if (_inZoomMode)
        {
            return;
        }

        if (_someOneClicked)
        {
            return;
        }

        if (!_inDragMode)
        {
            return;
        }

        Vector2 localPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(joyRoot, eventData.position, _uiCamera, out localPos);
        // Despite the name this is the raw offset from the drag start in joyRoot local units; it
        // is rescaled only when it is too long.
        Vector2 normalizedDir = localPos - _cachedPos;
        joyPanel.gameObject.SetActive(true);
        float dxMagnitude = normalizedDir.magnitude;
        // The limit is half the diagonal of joyPanel's rect: for a 200x200 panel that is about
        // 141.4, so an offset of (300, 0) is cut to (141.4, 0) with its direction kept.
        float maxMagnitude = joyPanel.rect.size.magnitude;
        if (dxMagnitude > maxMagnitude / 2)
        {
            normalizedDir = normalizedDir.normalized * (maxMagnitude/2);
        }
        joyThumb.anchoredPosition = normalizedDir;
        joyThumb.localRotation = Quaternion.FromToRotation(Vector3.up, normalizedDir);
        if (DragCallback != null)
        {
            DragCallback(normalizedDir, eventData.pointerCurrentRaycast.gameObject);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!_init)
        {
            return;
        }

        if (_inZoomMode)
        {
            return;
        }

        if (_someOneClicked)
        {
            return;
        }

        _inDragMode = false;
        joyThumb.anchoredPosition = Vector2.zero;
        joyPanel.gameObject.SetActive(false);
        if (EndCallback != null)
        {
            EndCallback(eventData.pointerCurrentRaycast.gameObject);
        }
    }
    
    /// <summary>
    /// Pointer down and up callbacks run regardless of _init and the drag and zoom flags, reporting
    /// pointerPress and the hit's screen position.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (PointDownCallback != null)
        {
            PointDownCallback(eventData.pointerPress, eventData.pointerCurrentRaycast.screenPosition);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (PointerUpHandler != null)
        {
            PointerUpHandler(eventData.pointerPress, eventData.pointerCurrentRaycast.screenPosition);
        }
        _someOneClicked = false;
    }

    /// <summary>
    /// Polls zoom input each frame, scroll wheel first, then two-finger touch; a frame with neither
    /// ends any zoom in progress.
    /// </summary>
    private void Update()
    {
        if (Math.Abs(Input.GetAxis("Mouse ScrollWheel")) > 0.001f)
        {
            float scroll = Input.GetAxis("Mouse ScrollWheel");
            // An active stick drag is ended first and EndCallback gets this component's object,
            // because drag events are ignored once zoom mode is on.
            if (_init && _inDragMode)
            {
                _inDragMode = false;
                joyPanel.gameObject.SetActive(false);
                joyThumb.anchoredPosition = Vector2.zero;
                if (EndCallback != null)
                {
                    EndCallback(gameObject);
                }
            }
            _inZoomMode = true;
            if (ZoomCallback != null)
            {
                // Receives the raw wheel axis value. The return sits inside the null check: with a
                // callback the frame ends here and zoom mode persists; without one the code falls
                // through and, absent a moving pinch, clears zoom mode in the same frame.
                ZoomCallback(scroll, gameObject);
                return;
            }
        }

        if (Input.touchCount > 1)
        {
            // Two or more touches where neither of the first two moved fall through to the
            // zoom-end check below.
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                var touch1Pos = Input.GetTouch(0).position;
                var touch2Pos = Input.GetTouch(1).position;

                if (_init && _inDragMode)
                {
                    _inDragMode = false;
                    joyPanel.gameObject.SetActive(false);
                    joyThumb.anchoredPosition = Vector2.zero;
                    if (EndCallback != null)
                    {
                        EndCallback(gameObject);
                    }
                }
                _inZoomMode = true;
                if (ZoomCallback != null)
                {
                    // Reports the current finger spacing as a fraction of the screen diagonal, an
                    // absolute value rather than a change; see _maxPixSize.
                    ZoomCallback(Mathf.Abs((touch1Pos - touch2Pos).magnitude / _maxPixSize), gameObject);
                }
                return;
            }
        }
        
        // Reached only on frames without scroll or a moving pinch, so EndZoomCallback fires once,
        // on the first such frame.
        if (_inZoomMode)
        {
            _inZoomMode = false;
            if (EndZoomCallback != null)
            {
                EndZoomCallback(gameObject);
            }
        }
    }

    private void Awake()
    {
        _init = false;
        // A missing reference logs an error and leaves _init false, which disables dragging but
        // not the pointer callbacks or Update's zoom handling.
        if (joyRoot == null)
        {
            Debug.LogError("joyRoot empty!");
            return;
        }

        if (joyPanel == null)
        {
            Debug.LogError("joyPanel empty!");
            return;
        }

        if (joyThumb == null)
        {
            Debug.LogError("joyPanel joyThumb!");
            return;
        }

        _init = true;

        _uiCamera = Singleton<UGUIManager>.Instance.UICamera.GetComponent<Camera>();
        
        joyPanel.gameObject.SetActive(true);
        _maxPixSize = Mathf.Sqrt(Screen.height * Screen.height + Screen.width * Screen.width);
    }
}

public class NeoLongPressHandler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{  
    /// <summary>
    /// Object hit when the press began; it is passed to Callback even if the pointer has since
    /// moved off it.
    /// </summary>
    private GameObject _downGameObject;
    private bool _isInDown;
    private bool _isTrigger;
    private float _startTime;

    public GameObjectDelegate Callback;
    [HideInInspector]
    public float LongPressTime = 1.0f;

    public void OnPointerDown(PointerEventData eventData)
    {
        _downGameObject = eventData.pointerCurrentRaycast.gameObject;
        _isInDown = true;
        _isTrigger = true;
        // realtimeSinceStartup is not scaled by Time.timeScale; setting _isTrigger arms exactly
        // one callback for this press.
        _startTime = Time.realtimeSinceStartup;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        _isInDown = false;
    }

    private void Update()
    {
        if (!_isInDown)
        {
            return;
        }

        // Fires once after strictly more than LongPressTime seconds; with the default 1.0 and a
        // press at t = 5.0, it fires on the first frame after t = 6.0. Releasing earlier cancels
        // it.
        if (_isTrigger && Time.realtimeSinceStartup - _startTime > LongPressTime)
        {
            _isTrigger = false;
            if (Callback != null)
            {
                Callback(_downGameObject);
            }
        }
    }
}

public class NeoMoveHandler : MonoBehaviour, IMoveHandler
{
    public Vector2DirectionDelegate Callback;

    public void OnMove(AxisEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.moveVector, eventData.moveDir);
        }
    }
}

public class NeoPointerClickHandler : MonoBehaviour, IPointerClickHandler
{
    public GameObjectVector2Delegate Callback;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerCurrentRaycast.gameObject, eventData.pointerCurrentRaycast.screenPosition);
        }
    }
}

public class NeoPointerDownHandler : MonoBehaviour, IPointerDownHandler
{
    public GameObjectVector2Delegate Callback;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (Callback != null)
        {
            // Unlike the click and up handlers, this reports pointerPress rather than the raycast
            // hit object.
            Callback(eventData.pointerPress, eventData.pointerCurrentRaycast.screenPosition);
        }
    }
}

public class NeoPointerEnterHandler : MonoBehaviour, IPointerEnterHandler
{
    public GameObjectDelegate Callback;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerEnter);
        }
    }
}

public class NeoPointerExitHandler : MonoBehaviour, IPointerExitHandler
{
    public GameObjectDelegate Callback;

    public void OnPointerExit(PointerEventData eventData)
    {
        if (Callback != null)
        {
            // Reports whatever the raycast hits now, which need not be the object the pointer just
            // left.
            Callback(eventData.pointerCurrentRaycast.gameObject);
        }
    }
}

public class NeoPointerUpHandler : MonoBehaviour, IPointerUpHandler
{
    public GameObjectVector2Delegate Callback;

    public void OnPointerUp(PointerEventData eventData)
    {
        if (Callback != null)
        {
            Callback(eventData.pointerCurrentRaycast.gameObject, eventData.pointerCurrentRaycast.screenPosition);
        }
    }
}

public class NeoScaleHandler : MonoBehaviour
{
    public GameObjectDelegate EndCallback;
    public GameObjectDelegate EndZoomCallback;

    public FloatGameObjectDelegate ZoomCallback;

    private bool _inEditorDrag;
    private float _inEditorPrePosY;

    private float _initDelta;
    private bool _inZoomMode;

    private float _preDelta;
    private int _preDeltaFactor;
    
    private void Update()
    {
        // Measures a two-finger pinch against a baseline spacing _initDelta that is reset whenever
        // the pinch reverses direction, so each ZoomCallback value is the relative change since
        // the last reversal. The first moving frame only records the baseline.
        if (Input.touchCount > 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                var touch1Pos = Input.GetTouch(0).position;
                var touch2Pos = Input.GetTouch(1).position;

                if (!_inZoomMode)
                {
                    _inZoomMode = true;
                    _initDelta = Mathf.Abs((touch1Pos - touch2Pos).magnitude);
                    _preDelta = 0;
                    _preDeltaFactor = 0;
                }
                else
                {
                    // Signed change from the baseline: a baseline of 200 px and a current spacing
                    // of 260 px give 60.
                    float currentDelta = Mathf.Abs((touch1Pos - touch2Pos).magnitude) - _initDelta;

                    // _preDeltaFactor is 1 while spreading, -1 while closing and 0 right after a
                    // rebase. A flip resets the baseline to the current spacing without
                    // recomputing currentDelta. For example, with baseline 200 and spacing 260
                    // then 250, the baseline becomes 250 at the 250 frame and 50 / 250 = 0.2 is
                    // reported; a following 240 then reports -10 / 250 = -0.04.
                    if (currentDelta > _preDelta)
                    {
                        if (_preDeltaFactor < 0)
                        {
                            _initDelta = Mathf.Abs((touch1Pos - touch2Pos).magnitude);
                            _preDeltaFactor = 0;
                        }
                        else
                        {
                            _preDeltaFactor = 1;
                        }
                    }
                    if (currentDelta < _preDelta)
                    {
                        if (_preDeltaFactor > 0)
                        {
                            _initDelta = Mathf.Abs((touch1Pos - touch2Pos).magnitude);
                            _preDeltaFactor = 0;
                        }
                        else
                        {
                            _preDeltaFactor = -1;
                        }
                    }

                    // Changes of 0.1 px or less since the last frame send no callback but still
                    // update _preDelta.
                    if (Math.Abs(currentDelta - _preDelta) > 0.1f)
                    {
                        if (ZoomCallback != null)
                        {
                            ZoomCallback(currentDelta / _initDelta, gameObject);
                        }
                    }
                    _preDelta = currentDelta;
                }
            }
        }
        else if (Input.touchCount == 0 && _inZoomMode)
        {
            // Zoom ends only once every finger is up; with one finger left _inZoomMode stays set,
            // and a new second finger continues from the old baseline.
            _inZoomMode = false;

            if (EndZoomCallback != null)
            {
                EndZoomCallback(gameObject);
            }
        }
    }
}

public static class UGUIManagerCSWrap
{
    public static UGUIManager Instance
    {
        get
        {
            return Singleton<UGUIManager>.Instance;
        }
    }
}

[RequireComponent(typeof(Toggle))]
public class ToggleHide : MonoBehaviour
{
    public Toggle toggle;

    public Graphic graphic;

    void Start()
    {
        // Subscribes in Start, so toggle must be assigned by then; RequireComponent only
        // guarantees a Toggle on this object, not that this field refers to it.
        toggle.onValueChanged.AddListener(value => OnValueChanged(value));
    }

    private void OnValueChanged(bool value)
    {
        if (graphic != null)
        {
            // Hides the graphic while the toggle is on; the starting state is not applied until
            // the value first changes.
            graphic.enabled = !value;
        }
    }
} 
