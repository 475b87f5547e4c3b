/// <summary>
/// Singleton holding one flag, EmptyRestore, which starts true.
/// </summary>
public class RestoreStateMgr : Singleton<RestoreStateMgr>
{
    public bool EmptyRestore = true;
    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
        
    }
}
