/*
 * Puts the tap, drag, swipe and pinch recognizers with FingerGestureLua on the book's object, then
 * runs one player command at a time and compares the gesture names the book's Lua recorded for it.
 */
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
        // Add drops a name equal to the last recorded one, so a gesture raised on many frames
        // counts once.
        TouchTests.EnterBook(@"
    for _, name in ipairs({ 'TapRecognizer', 'DragRecognizer', 'SwipeRecognizer', 'PinchRecognizer', 'FingerGestureLua' }) do
        go:AddComponent(LuaFramework.LuaHelper.GetType(name))
    end
    local function Add(name) if got[#got] ~= name then got[#got + 1] = name end end
    function OnTap(gesture) Add('tap') end
    function OnDrag(gesture) Add('drag') end
    function OnSwipe(gesture) Add('swipe') end
    function OnPinch(gesture) Add('pinch') end
    function Clear() got = {} end");

        foreach ((string command, string gestures) in new[] { ("click luatouch", "tap"), ("drag luatouch 200 0 1", "drag"),
            ("drag luatouch 400 0 0.2", "drag swipe"), ("pinch 200 400 0.5", "pinch") })
        {
            Commands.Execute(command);
            Assert.Equal(gestures, TouchTests.Got());
            // Clear empties got so the next command is compared alone.
            LogicDriverCSWrap.CallFunction("luabook", "Clear");
        }
    }
}
