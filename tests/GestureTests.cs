using Xunit;

/// <summary>
/// The FingerGestures recognizers read the touches of the player's commands and FingerGestureLua hands their
/// gestures to the book's Lua.
/// </summary>
public class GestureTests
{
    [Fact]
    public void ThePlayersTouchesReachTheBooksLuaAsTapDragSwipeAndPinch()
    {
        LuaTests.EnterBook(@"
function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    local go = UnityEngine.GameObject.New('gestures')
    for _, name in ipairs({ 'TapRecognizer', 'DragRecognizer', 'SwipeRecognizer', 'PinchRecognizer', 'FingerGestureLua' }) do
        go:AddComponent(typeof(name))
    end
end
got = {}
function Add(name) if got[#got] ~= name then got[#got + 1] = name end end
function OnTap(gesture) Add('tap') end
function OnDrag(gesture) Add('drag') end
function OnSwipe(gesture) Add('swipe') end
function OnPinch(gesture) Add('pinch') end
function Take() local names = table.concat(got, ' ') got = {} return names end");
        Singleton<UGUIManager>.Instance.Uninit();
        Singleton<UGUIManager>.Instance.Init();

        foreach ((string command, string gestures) in new[] { ("click Camera", "tap"), ("drag Camera 200 0 1", "drag"),
            ("drag Camera 400 0 0.2", "drag swipe"), ("pinch 200 400 0.5", "pinch") })
        {
            Commands.Execute(command);
            Assert.Equal(gestures, LogicDriverCSWrap.CallFunction("luabook", "Take")[0]);
        }
    }
}
