using LuaInterface;

/// <summary>
/// Registers the wrapped classes with a Lua state, module by module, as tolua generates it.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        L.EndModule();
    }
}
