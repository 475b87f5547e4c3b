/// <summary>
/// One shared instance per type, made on first use. Init and Uninit are the type's own start and
/// stop; InitOk says whether it is started.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static readonly object _lock = new object();
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new T();
                    }
                }
            }
            return _instance;
        }
    }

    public bool InitOk { get; protected set; }

    public virtual bool Init()
    {
        return true;
    }

    public virtual void Uninit()
    {
    }
}
