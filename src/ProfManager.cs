/// <summary>
/// Holds the shared Prof profile, and ProfManagerCSWrap exposes that same object through its static
/// Instance property.
/// </summary>
public class ProfManager:Singleton<ProfManager> {

    public Prof Profile;

    public override bool Init()
    {
        return true;
    }

    public override void Uninit()
    {
        
    }
}

public static class ProfManagerCSWrap
{
    public static Prof Instance
    {
        get
        {
            return Singleton<ProfManager>.Instance.Profile;
        }
    }
}
