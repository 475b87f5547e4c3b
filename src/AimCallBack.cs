/*
 * Holds an optional callback; CallBack fires it, doing nothing when unset.
 */
using UnityEngine;

public class AimCallBack : MonoBehaviour
{
    public VoidDelegate _callBack;

    public void CallBack()
    {
        if (_callBack != null)
        {
            _callBack();
        }
    }
}
