/*
 * Tracks RequestBundle objects by name in two parallel lists. Clear disposes every request it
 * drops, while Remove only unlists one and leaves its disposal to the caller.
 */
using UnityEngine;

public sealed class CacheRequestBundles : Singleton<CacheRequestBundles>
{
    /// <summary>
    /// 请求包名
    /// </summary>
    private readonly BetterList<string> _keyIndex = new BetterList<string>();
    /// <summary>
    /// 请求包
    /// </summary>
    private readonly BetterList<RequestBundle> _valueIndex = new BetterList<RequestBundle>();

    public CacheRequestBundles()
    {
    }

    #region API

    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
        Clear();
    }

    public int Count
    {
        get
        {
            return _keyIndex.size;
        }
    }

    public RequestBundle this[string key]
    {
        get
        {
            return Get(key);
        }
        set
        {
            Add(key, value);
        }
    }

    /// <summary>
    /// Every stored request is disposed before both lists are emptied, and Uninit relies on this.
    /// </summary>
    public void Clear()
    {
        for (var i = 0; i < _keyIndex.size; i++)
        {
            _valueIndex[i].Dispose();
        }
        _keyIndex.Clear();
        _valueIndex.Clear();
    }

    /// <summary>
    /// A duplicate key logs an error and the new request is not stored.
    /// </summary>
    public void Add(string key, RequestBundle value)
    {
        if (_keyIndex.Contains(key))
        {
            Debug.LogError("CacheRequestBundles[Add] has " + key);
            return;
        }
        _keyIndex.Add(key);
        _valueIndex.Add(value);
    }

    public RequestBundle Get(string key)
    {
        var index = _keyIndex.IndexOf(key);
        if (index < 0)
        {
            Debug.LogError("CacheRequestBundles[Get] has not " + key);
            return null;
        }
        return _valueIndex[index];
    }

    public bool ContainsKey(string key)
    {
        return _keyIndex.Contains(key);
    }

    /// <summary>
    /// The removed request is not disposed; whoever removes it owns its cleanup.
    /// </summary>
    public bool Remove(string key)
    {
        var index = _keyIndex.IndexOf(key);
        if (index < 0) return false;

        _keyIndex.RemoveAt(index);
        _valueIndex.RemoveAt(index);
        return true;
    }

    #endregion
}
