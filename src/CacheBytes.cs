/*
 * Caches byte arrays by name in two parallel lists. Only an except list exists here: Clear drops
 * every entry whose name is not on it, and Remove drops an entry whether or not it is listed.
 * Reading a missing key logs an error and returns null.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class CacheBytes : Singleton<CacheBytes>
{
    /// <summary>
    /// 资源名
    /// </summary>
    private BetterList<string> _keyIndex = new BetterList<string>();
    /// <summary>
    /// 资源池
    /// </summary>
    private BetterList<byte[]> _valueIndex = new BetterList<byte[]>();

    public CacheBytes()
    {
    }

    #region API

    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
    }

    public int Count
    {
        get
        {
            return _keyIndex.size;
        }
    }

    /// <summary>
    /// Assigning to an existing key goes through Add, so it logs an error and keeps the old bytes.
    /// </summary>
    public byte[] this[string key]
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
    /// Slots that are not excepted are nulled, and survivors are copied into new lists. With keys
    /// [a, b] and b excepted, the cache ends as [b].
    /// </summary>
    public void Clear()
    {
        var tKeys = new BetterList<string>();
        var tValues = new BetterList<byte[]>();
        for (var i = 0; i < _keyIndex.size; i++)
        {
            if (!_exceptBetterList.Contains(_keyIndex[i]))
            {
                _valueIndex[i] = null;
            }
            else
            {
                tKeys.Add(_keyIndex[i]);
                tValues.Add(_valueIndex[i]);
            }
        }

        _keyIndex.Clear();
        _valueIndex.Clear();
        _keyIndex = tKeys;
        _valueIndex = tValues;
    }

    /// <summary>
    /// Duplicate keys are rejected with a log, and the first array stays.
    /// </summary>
    public void Add(string key, byte[] value)
    {
        if (_keyIndex.Contains(key))
        {
            Debug.LogError("CacheAssets[Add] has " + key);
            return;
        }
        _keyIndex.Add(key);
        _valueIndex.Add(value);
    }

    #region Except

    /// <summary>
    /// Empty names are ignored and each name is stored once.
    /// </summary>
    public void AddExcept(string name)
    {
        if (string.IsNullOrEmpty(name)) return;
        if (!_exceptBetterList.Contains(name))
        {
            _exceptBetterList.Add(name);
        }
    }

    public bool ExceptHave(string name)
    {
        if (string.IsNullOrEmpty(name)) return false;
        if (_exceptBetterList.Contains(name))
        {
            return true;
        }
        return false;
    }

    public void RemoveExcept(string name)
    {
        if (string.IsNullOrEmpty(name)) return;
        if (_exceptBetterList.Contains(name))
        {
            _exceptBetterList.Remove(name);
        }
    }

    public void RemoveExceptAll()
    {
        _exceptBetterList.Clear();
    }

    #endregion

    public byte[] Get(string key)
    {
        var index = _keyIndex.IndexOf(key);
        if (index < 0)
        {
            Debug.LogError("CacheAssets[Get] has not " + key);
            return null;
        }
        return _valueIndex[index];
    }

    public bool ContainsKey(string key)
    {
        return _keyIndex.Contains(key);
    }

    /// <summary>
    /// Returns false when the key is absent. Otherwise it removes the same index from both lists so
    /// they stay aligned.
    /// </summary>
    public bool Remove(string key)
    {
        var index = _keyIndex.IndexOf(key);
        if (index < 0) return false;

        _valueIndex[index] = null;
        _valueIndex[index] = null;
        _keyIndex.RemoveAt(index);
        _valueIndex.RemoveAt(index);
        return true;
    }

    #endregion

    #region Buffer

    private readonly BetterList<string> _exceptBetterList = new BetterList<string>();

    #endregion
}
