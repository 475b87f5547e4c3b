/*
 * Contract for UI panels: Init takes a VoidDelegate completion callback, Show and Close return
 * bool, and getters expose the parent, transform, GameObject and state flags.
 */
using UnityEngine;

public interface IUIBase
{
    Transform Parent
    {
        get;
    }

    string Name
    {
        get;
    }

    Transform Transform
    {
        get;
    }

    GameObject GameObject
    {
        get;
    }

    bool InInit
    {
        get;
    }

    bool IsShow
    {
        get;
    }

    bool IsTop
    {
        get;
    }

    bool Init(VoidDelegate callback);

    void Uninit();

    bool Show();

    bool Close();
}
