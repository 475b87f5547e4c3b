/*
 * Keeps a name-keyed registry of SpawnObjectBabysit pools in two parallel lists, where index i of
 * _keyIndex names the pool at index i of _valueIndex; each add and remove touches both lists
 * together so the pairing holds. Two more name lists, hold and except, shield pools from Clear.
 * Clear empties every other pool and rebuilds the lists from the survivors, while Remove ignores
 * both lists and clears the pool it drops. Uninit runs Clear, so held or excepted pools outlive
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Common.Manager.Asset
{

    public sealed class CacheSpawnObjects : Singleton<CacheSpawnObjects>
    {
        /// <summary>
        /// 资源名
        /// </summary>
        private BetterList<string> _keyIndex = new BetterList<string>();
        /// <summary>
        /// 资源池
        /// </summary>
        private BetterList<SpawnObjectBabysit> _valueIndex = new BetterList<SpawnObjectBabysit>();

        public CacheSpawnObjects()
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

        public string[] NameList
        {
            get
            {
                var result = new string[_keyIndex.size];
                for (var i = 0; i < _keyIndex.size; i++) result[i] = _keyIndex[i];
                return result;
            }
        }

        /// <summary>
        /// Reading a missing key logs an error and yields null. Assigning goes through Add, so
        /// writing to an existing key logs an error and keeps the old pool.
        /// </summary>
        public SpawnObjectBabysit this[string key]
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
        /// Builds fresh lists of the survivors instead of removing in place, so indices stay valid
        /// during the loop. Example: keys [a, b, c] with b on the hold list clears the pools of a
        /// and c and leaves keys [b].
        /// </summary>
        public void Clear()
        {
            var tKeys = new BetterList<string>();
            var tValues = new BetterList<SpawnObjectBabysit>();
            for (var i = 0; i < _keyIndex.size; i++)
            {
                if (!_holdBetterList.Contains(_keyIndex[i]) && !_exceptBetterList.Contains(_keyIndex[i]))
                {
                    _valueIndex[i].Clear();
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
        /// Duplicate keys are rejected with an error log, so each name maps to one pool.
        /// </summary>
        public void Add(string key, SpawnObjectBabysit value)
        {
            if (_keyIndex.Contains(key))
            {
                Debug.LogError("CacheSpawnObjects[Add] has " + key);
                return;
            }
            _keyIndex.Add(key);
            _valueIndex.Add(value);
        }

        public SpawnObjectBabysit Get(string key)
        {
            var index = _keyIndex.IndexOf(key);
            if (index < 0)
            {
                Debug.LogError("CacheSpawnObjects[Get] has not " + key);
                return null;
            }
            return _valueIndex[index];
        }

        public bool ContainsKey(string key)
        {
            return _keyIndex.Contains(key);
        }

        /// <summary>
        /// Clears the pool before dropping it, then removes the same index from both lists to keep
        /// them aligned. When the key is absent it returns false without logging.
        /// </summary>
        public bool Remove(string key)
        {
            var index = _keyIndex.IndexOf(key);
            if (index < 0) return false;

            _valueIndex[index].Clear();
            _keyIndex.RemoveAt(index);
            _valueIndex.RemoveAt(index);
            return true;
        }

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
        /// Empty names are ignored and a name is stored at most once, so one RemoveExcept undoes
        /// any number of AddExcept calls.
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
        /// Hold names follow the same rules as except names, and Clear treats both lists alike.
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
        /// Returns true only for a non-empty name that is currently on the hold list.
        /// </summary>
        public bool HoldtHave(string name)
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

        #endregion

        #region Buffer

        /// <summary>
        /// Field initializers run before the constructor, so these lists exist before any method
        /// uses them even though they are declared last.
        /// </summary>
        private readonly BetterList<string> _exceptBetterList = new BetterList<string>();

        private readonly BetterList<string> _holdBetterList = new BetterList<string>();

        #endregion
    }

}
