/*
 * Activation state of a picture book, which CurrentActivationDelegate passes to its listeners.
 */
using UnityEngine;

public enum CurrentActivationState : int
{
    NONE = 0,                    //无状态
    Activated,                   //绘本已激活
    ShouldActivateByMarker,      //绘本未激活，需要通过识别图像激活绘本
    ShouldActivateByCode,        //绘本未激活，需要通过验证码激活绘本

}

public delegate void CurrentActivationDelegate(CurrentActivationState state);
