using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One component per name: Get finds or makes the GameObject of that name holding T. The default
/// name is the lower-cased type name, the name the first scene gives its NeoStart object. Every
/// instance registers itself in Awake under its GameObject's name and outlives scene loads.
/// </summary>
public class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static readonly Dictionary<string, T> _instances = new Dictionary<string, T>();

    /// <summary>
    /// With create false, returns null when no live instance has that name.
    /// </summary>
    public static T Get(string name = null, bool create = true)
    {
        if (string.IsNullOrEmpty(name))
        {
            name = typeof(T).ToString().ToLower();
        }
        T instance;
        if (_instances.TryGetValue(name, out instance) && instance != null)
        {
            return instance;
        }
        if (!create)
        {
            return null;
        }
        instance = new GameObject(name).AddComponent<T>();
        _instances[name] = instance;
        return instance;
    }

    public bool InitOk { get; protected set; }

    protected virtual void Awake()
    {
        _instances[gameObject.name] = this as T;
        DontDestroyOnLoad(gameObject);
    }

    public virtual bool Init()
    {
        return true;
    }

    public virtual void Uninit()
    {
    }
}
