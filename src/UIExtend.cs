/*
 * Declares shared callback delegate types, each named after its parameter list, so components can
 * pass completion, progress and value callbacks without declaring their own; for example,
 * IAssetFactory.AsynLoad takes FloatStringDelegate and BoolStringDelegate, and IUIBase.Init takes
 * VoidDelegate.
 */
using UnityEngine;
using UnityEngine.EventSystems;
 
public delegate void VoidDelegate();
/// <summary>
/// The parameter names state, state2 and state3 carry no fixed meaning; each caller decides what
/// the values stand for.
/// </summary>
public delegate void IntDelegate(int state);
public delegate void IntIntDelegate(int state, int state2);
public delegate void IntIntIntDelegate(int state, int state2, int state3);
public delegate void IntStringDelegate(int state, string description);
public delegate void IntIntStringDelegate(int state, int state1, string description);
public delegate void BoolDelegate(bool state);
public delegate void BoolStringDelegate(bool state, string description);
public delegate void BoolGameObjectDelegate(bool state, GameObject instance);
public delegate void FloatDelegate(float state);
public delegate void FloatStringDelegate(float state, string description);
public delegate void GameObjectDelegate(GameObject instance); 
public delegate void StringDelegate(string val1);
public delegate void StringStringDelegate(string val1, string val2);
public delegate void GameObjectVector2Delegate(GameObject instance, Vector2 position);
public delegate void Int32GameObjectDelegate(int valueState, GameObject instance);
public delegate void FloatGameObjectDelegate(float valueState, GameObject instance);
public delegate void StringBoolStringDelegate(string id, bool state, string description);
public delegate void StringIntStringDelegate(string id, int state1, string description);
public delegate void StringIntIntDelegate(string id, int state, int state1);
public delegate void StringIntIntStringDelegate(string id, int state, int state1, string description);
public delegate void Vector2GameObjectDelegate(Vector2 valueState, GameObject instance);
public delegate void Texture2DDelegate(Texture2D texture);
public delegate void TransformStringDelegate(Transform ins, string data);
public delegate void FloatLongDelegate(float val1, long val2);
/// <summary>
/// Depends on the nested CheckState type of CheckBookQRCode, so that class must be present to
/// compile.
/// </summary>
public delegate void CheckBookQRCodeDelegate(CheckBookQRCode.CheckState state);
/// <summary>
/// Passes a Transform, its Animator, a layer index, the current AnimatorStateInfo and an int hash
/// to state listeners.
/// </summary>
public delegate void OnStateDelegate(Transform ins, Animator anim, int layIndex, AnimatorStateInfo curState, int hash);
