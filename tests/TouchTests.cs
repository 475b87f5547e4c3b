using UnityEngine;
using Xunit;

/// <summary>
/// The player's drag, pinch and pause reaching a book's Lua: the drag and zoom handlers it registers
/// with UIEventListener on an object under the UI root, and its LuaCom's OnApplicationPause.
/// </summary>
public class TouchTests
{
    /// <summary>
    /// A book whose Lua registers on an object under the UI root, once the root is made (the
    /// engine is new for each book), and keeps what it gets in got.
    /// </summary>
    internal static void EnterBook(string register, float step = 0.05f)
    {
        LuaTests.EnterBook(@"
function Main() end
function Register()
    local go = UnityEngine.GameObject.New('luatouch')
    ExtendCSharp.SetGameObjectIdentityWithParent(go, UGUIManagerCSWrap.Instance.UICamera)
" + register + @"
end
got = {}
function Got() return table.concat(got, ' ') end", step);
        Singleton<UGUIManager>.Instance.Uninit();
        Singleton<UGUIManager>.Instance.Init();
        LogicDriverCSWrap.CallFunction("luabook", "Register");
    }

    internal static string Got()
    {
        return (string)LogicDriverCSWrap.CallFunction("luabook", "Got")[0];
    }

    [Fact]
    public void ADragReachesTheBooksDragHandlersWithEachFramesMoveThenDropsAndDoesNotClick()
    {
        EnterBook(@"
    UIEventListener.RegisterOnInitializePotentialDrag(go, function(g) got[#got + 1] = 'init' end)
    UIEventListener.RegisterOnBeginDrag(go, function(g) got[#got + 1] = 'begin ' .. tostring(g) end)
    UIEventListener.RegisterOnDrag(go, function(delta, g) got[#got + 1] = delta.x .. ',' .. delta.y end)
    UIEventListener.RegisterOnEndDrag(go, function(g) got[#got + 1] = 'end' end)
    UIEventListener.RegisterOnDrop(go, function(g) got[#got + 1] = 'drop' end)
    UIEventListener.RegisterOnClick(go, function(g, position) got[#got + 1] = 'click' end)", 0.125f);

        Commands.Execute("drag luatouch 60 -20 0.5");

        Assert.Equal("init begin luatouch (UnityEngine.GameObject) 15,-5 15,-5 15,-5 15,-5 drop end", Got());
    }

    /// <summary>
    /// NeoScaleHandler takes the fingers' distance on their first moving frame as its baseline: at
    /// 20 frames a second that is 405 pixels, so 500 gives 95 / 405.
    /// </summary>
    [Fact]
    public void APinchGivesTheBooksZoomTheGrowthOverTheFirstMovingDistanceThenItsEndWhenTheFingersLift()
    {
        EnterBook(@"
    UIEventListener.RegisterOnZoom(go, function(value, g) got[#got + 1] = value end, function(g) got[#got + 1] = 'end' end)", 0.05f);

        Commands.Execute("pinch 400 500 1");
        EngineLoop.Frame();

        string[] got = Got().Split(' ');
        Assert.Equal(20, got.Length);
        Assert.Equal(95.0 / 405, double.Parse(got[18], System.Globalization.CultureInfo.InvariantCulture), 4);
        Assert.Equal("end", got[19]);
    }

    [Fact]
    public void APauseReachesTheBooksLuaComPausedThenResumed()
    {
        LuaTests.EnterBook(@"
function Main()
    local com = UnityEngine.GameObject.New('com'):AddComponent(LuaFramework.LuaHelper.GetType('LuaCom'))
    com.LuaComponent = { OnApplicationPause = function(self, paused) got[#got + 1] = tostring(paused) end }
end
got = {}
function Got() return table.concat(got, ' ') end");

        Commands.Execute("pause 0.1");

        Assert.Equal("true false", Got());
    }
}
