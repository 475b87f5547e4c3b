/*
 * Callback that receives an FMOD Studio event callback type and the event instance it concerns.
 */
using UnityEngine;

public delegate void FMODEventCallback(FMOD.Studio.EVENT_CALLBACK_TYPE eventCallbackType, FMOD.Studio.EventInstance instance);
