/*
 * Caches loaded AssetBundles by name in two parallel lists, together with an optional array of
 * objects loaded from each bundle that is destroyed when the bundle goes. Remove destroys those
 * objects, unloads the bundle with the caller's flag and drops the index from both lists. Clear
 * does the same for every bundle not named on the hold or except lists, and it unloads them with
 * false. Names are stored exactly as given, so callers must agree on one form.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class CacheAssets : Singleton<CacheAssets>
{
    /// <summary>
    /// 资源名
    /// </summary>
    private BetterList<string> _keyIndex = new BetterList<string>();
    /// <summary>
    /// 资源池
    /// </summary>
    private BetterList<AssetBundle> _valueIndex = new BetterList<AssetBundle>();

    /// <summary>
    /// Objects kept here are destroyed with allowDestroyingAssets set to true, which Unity requires
    /// for assets that come from a bundle.
    /// </summary>
    private readonly Dictionary<string, Object[]> _loadedValueIndex =
        new Dictionary<string, Object[]>();

    public CacheAssets()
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

    public string[] NameList
    {
        get
        {
            var result = new string[_keyIndex.size];
            for (var i = 0; i < _keyIndex.size; i++) result[i] = _keyIndex[i];
            return result;
        }
    }

    public AssetBundle this[string key]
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
    /// Bundles that are not shielded are unloaded with false, which keeps objects already taken
    /// from them alive, while their recorded objects are destroyed. Shielded entries are copied to
    /// new lists that replace the old ones. Example: keys [ui, shaders] with shaders on the except
    /// list unloads ui and keeps [shaders].
    /// </summary>
    public void Clear()
    {
        var tKeys = new BetterList<string>();
        var tValues = new BetterList<AssetBundle>();
        for (var i = 0; i < _keyIndex.size; i++)
        {
            if (!_holdBetterList.Contains(_keyIndex[i]) && !_exceptBetterList.Contains(_keyIndex[i]))
            {
                _valueIndex[i].Unload(false);
                if (_loadedValueIndex.ContainsKey(_keyIndex[i]))
                {
                    var objs = _loadedValueIndex[_keyIndex[i]];
                    if (objs != null)
                    {
                        for (var k = 0; k < objs.Length; k++)
                        {
                            Object.DestroyImmediate(objs[k], true);
                            objs[k] = null;
                        }
                        _loadedValueIndex.Remove(_keyIndex[i]);
                    }
                }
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

    public void Add(string key, AssetBundle value)
    {
        if (_keyIndex.Contains(key))
        {
            Debug.LogError("CacheAssets[Add] has " + key);
            return;
        }
        _keyIndex.Add(key);
        _valueIndex.Add(value);
    }

    /// <summary>
    /// Stores loadedObjects with the bundle so that Remove and Clear can destroy them. A duplicate
    /// key logs an error and stores nothing, not even the objects.
    /// </summary>
    public void Add(string key, AssetBundle value, Object[] loadedObjects)
    {
        if (_keyIndex.Contains(key))
        {
            Debug.LogError("CacheAssets[Add] has " + key);
            return;
        }
        _keyIndex.Add(key);
        _valueIndex.Add(value);
        _loadedValueIndex[key] = loadedObjects;
    }

    public AssetBundle Get(string key)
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
    /// Objects are destroyed before the bundle is unloaded, and unloadTrue set to true also unloads
    /// anything else loaded from it. The hold and except lists are not consulted, so a direct
    /// Remove drops shielded bundles too.
    /// </summary>
    public bool Remove(string key, bool unloadTrue = false)
    {
        var index = _keyIndex.IndexOf(key);
        if (index < 0) return false;

        if (_loadedValueIndex.ContainsKey(key))
        {
            var objs = _loadedValueIndex[key];
            if (objs != null)
            {
                for (var i = 0; i < objs.Length; i++)
                {
                    Object.DestroyImmediate(objs[i], true);
                    objs[i] = null;
                }
                _loadedValueIndex.Remove(key);
            }
        }

        _valueIndex[index].Unload(unloadTrue);
        _valueIndex[index] = null;
        _keyIndex.RemoveAt(index);
        _valueIndex.RemoveAt(index);
        return true;
    }

    #region Hold

    public int HoldCount
    {
        get { return _holdBetterList.size; }
    }

    public string[] HoldNameList
    {
        get
        {
            var result = new string[_holdBetterList.size];
            for (var i = 0; i < _holdBetterList.size; i++) result[i] = _holdBetterList[i];
            return result;
        }
    }

    /// <summary>
    /// Empty names are ignored and duplicates are not added, so one RemoveHold clears a name.
    /// </summary>
    public void AddHold(string name)
    {
        if (string.IsNullOrEmpty(name)) return;
        if (!_holdBetterList.Contains(name))
        {
            _holdBetterList.Add(name);
        }
    }

    /// <summary>
    /// Returns true only for a non-empty name on the hold list; UnloadAsPossible in AssetFactory
    /// uses this to skip held bundles.
    /// </summary>
    public bool HoldHave(string name)
    {
        if (string.IsNullOrEmpty(name)) return false;
        if (_holdBetterList.Contains(name))
        {
            return true;
        }
        return false;
    }

    public void RemoveHold(string name)
    {
        if (string.IsNullOrEmpty(name)) return;
        if (_holdBetterList.Contains(name))
        {
            _holdBetterList.Remove(name);
        }
    }

    public void RemoveHoldAll()
    {
        _holdBetterList.Clear();
    }

    #endregion

    #region Except

    public int ExceptCount
    {
        get { return _exceptBetterList.size; }
    }

    public string[] ExceptNameList
    {
        get
        {
            var result = new string[_exceptBetterList.size];
            for (var i = 0; i < _exceptBetterList.size; i++) result[i] = _exceptBetterList[i];
            return result;
        }
    }

    /// <summary>
    /// Except names shield bundles from Clear the same way hold names do.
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

    #endregion

    #region Buffer

    /// <summary>
    /// These are set by field initializers before the constructor runs, so declaration order does
    /// not matter.
    /// </summary>
    private readonly BetterList<string> _exceptBetterList = new BetterList<string>();

    private readonly BetterList<string> _holdBetterList = new BetterList<string>();

    #endregion
}
