// Stand-in for tolua#'s Debugger (LuaInterface.Debugger): the logger the project calls, printing like
// UnityEngine.Debug.
namespace LuaInterface
{
    public static class Debugger
    {
        public static void Log(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public static void LogWarning(string msg)
        {
            UnityEngine.Debug.LogWarning(msg);
        }

        public static void LogError(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }
    }
}
