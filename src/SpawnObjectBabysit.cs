/*
 * Holds a pool of instances of one object under a shared root. Two parallel lists keep the
 * instances and a taken flag at the same index; the constructor adopts the given object as entry 0
 * and adds DefaultCount - 1 copies. Retrive hands out the first free entry, RetriveForce adds
 * DefaultCount more copies of entry 0 when none is free, Takeback frees an entry again, and Clear
 * destroys them all.
 */
using UnityEngine;

public class SpawnObjectBabysit
{
    private readonly string _abName;
    private readonly Transform _solidRoot;
    //实例引用
    private readonly BetterList<GameObject> _cachedObjects = new BetterList<GameObject>();
    /// <summary>
    /// True while the instance at that index is handed out.
    /// </summary>
    private readonly BetterList<bool> _cachedObjectsFlag = new BetterList<bool>();
    protected bool _disposed;

    public SpawnObjectBabysit(string abName, GameObject targetObject, Transform rootNode, int defaultNum)
    {
        _abName = abName;
        _solidRoot = rootNode;
        DefaultCount = defaultNum;
        // Example: defaultNum 0 gives one instance, defaultNum 3 gives the target plus two copies.
        if (DefaultCount <= 0)
        {
            DefaultCount = 1;
        }
        _cachedObjects.Clear();
        _cachedObjectsFlag.Clear();

        targetObject.SetGameObjectIdentityWithParent(RootTransform());
        _cachedObjects.Add(targetObject);
        _cachedObjectsFlag.Add(false);

        for (var i = 0; i < DefaultCount - 1; i++)
        {
            var newObj = targetObject.DumpGameObjectIdentityWithParent(RootTransform());
            newObj.name = abName + "#" + newObj.GetInstanceID();
            _cachedObjects.Add(newObj);
            _cachedObjectsFlag.Add(false);
        }
    }

    public int DefaultCount { get; private set; }

    /// <summary>
    /// 已经创建的数量
    /// </summary>
    public int Count
    {
        get
        {
            // Includes instances currently handed out.
            return _cachedObjects.size;
        } 
    }

    /// <summary>
    /// 还没有提取出去的数量
    /// </summary>
    public int LeftCount
    {
        get
        {
            var count = 0;
            for (var i = 0; i < _cachedObjectsFlag.size; i++)
            {
                if (!_cachedObjectsFlag[i])
                {
                    count++;
                }
            }

            return count;
        }
    }

    /// <summary>
    /// 实例根节点
    /// </summary>
    /// <returns></returns>
    private Transform RootTransform()
    {
        return _solidRoot;
    }

    public GameObject Retrive()
    {
        // The returned instance is flagged taken but not activated here; null is returned with an
        // error log when the pool is empty or all taken.
        if (_cachedObjectsFlag.size == 0)
        {
            Debug.LogError("[count == 0]SpawnObjectBabysit:Retrive@" + _abName);
            return null;
        }

        for (var i = 0; i < _cachedObjectsFlag.size; i++)
        {
            if (!_cachedObjectsFlag[i])
            {
                _cachedObjectsFlag[i] = true;
                return _cachedObjects[i];
            }
        }

        Debug.LogError("[all taken]SpawnObjectBabysit:Retrive@" + _abName);
        return null;
    }

    public GameObject RetriveForce()
    {
        var instance = Retrive();
        if (null != instance)
        {
            return instance;
        }

        // Example: DefaultCount 3 with all three taken adds three copies of entry 0, returns the
        // first as taken, and leaves the pool at six.
        for (var i = 0; i < DefaultCount; i++)
        {
            var newObj = _cachedObjects[0].DumpGameObjectIdentityWithParent(RootTransform());
            newObj.name = _abName + "#" + newObj.GetInstanceID();
            _cachedObjects.Add(newObj);
            if (0 == i)
            {
                instance = newObj;
                _cachedObjectsFlag.Add(true);
            }
            else
            {
                _cachedObjectsFlag.Add(false);
            }
        }
        return instance;
    }

    public void Takeback(GameObject target)
    {
        var index = -1;
        // Matches by reference; an object from elsewhere is ignored, and taking one back twice
        // just clears its flag again.
        for (var i = 0; i < _cachedObjects.size; i++)
        {
            if (_cachedObjects[i] == target)
            {
                index = i;
                break;
            }
        }

        if (index >= 0)
        {
            target.SetGameObjectIdentityWithParent(RootTransform());
            _cachedObjects[index].SetActive(false);
            _cachedObjectsFlag[index] = false;
        }
    }

    public void Clear()
    {
        for (var i = 0; i < _cachedObjects.size; i++)
        {
            // Unity's == treats destroyed objects as null, which are only warned about. Each live
            // instance is deactivated first because Object.Destroy takes effect at the end of the
            // frame.
            if (_cachedObjects[i] != null)
            {
                _cachedObjects[i].SetActive(false);
                Object.Destroy(_cachedObjects[i]);
            }
            else
            {
                Debug.LogWarning("[miss instance]" + _abName);
            }
        }

        _cachedObjects.Clear();
        _cachedObjectsFlag.Clear();
    }
}
