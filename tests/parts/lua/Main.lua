-- A book's Main.lua that reaches the app's own parts through their wraps: a screenshot through
-- PluginsControl, AnimEvent's actions, a click and a long press with UIEventListener on an object
-- under the UI root, the wait panel, the language, an album-enter message and a double message box.
-- This folder goes over the served book's (content/pocketvehicle/021611, see README).

function Main()
    local typeof = LuaFramework.LuaHelper.GetType
    local go = UnityEngine.GameObject.New("parts")
    go:AddComponent(typeof("CaptureAndSave"))
    local pc = go:AddComponent(typeof("PluginsControl"))
    pc:ScreenShotWithSize(0, 0, 64, 32, function(texture) shot = texture print("screenshot: " .. tostring(texture)) end)

    local anim = go:AddComponent(typeof("AnimEvent"))
    anim.OnAnimEventAction = function(transform, info) print("anim event: " .. info) end
    anim.OnEnterAction = function(transform, animator, layer, state, hash) print("state enter: layer " .. layer) end
    anim.OnExitAction = function(transform, animator, layer, state, hash) print("state exit: layer " .. layer) end
    print("AnimEvent actions: " .. tostring(anim.OnAnimEventAction) .. " " .. tostring(anim.OnEnterAction) .. " " .. tostring(anim.OnExitAction))

    local button = UnityEngine.GameObject.New("luabutton")
    ExtendCSharp.SetGameObjectIdentityWithParent(button, UGUIManagerCSWrap.Instance.UICamera)
    UIEventListener.RegisterOnClick(button, function(target, position) print("click: " .. tostring(target)) end)
    UIEventListener.RegisterOnLongPress(button, 1, function(target) print("long press: " .. tostring(target)) end)

    -- The panel's bundle is in the base: the asset root is the base's while it loads.
    local wait = UIWaitPanel.Instance
    StaticConst.ForceUseZhaozhaoAsset = true
    wait:Init(function()
        StaticConst.ForceUseZhaozhaoAsset = false
        print("wait panel open: " .. tostring(wait:Show()))
    end)

    print("language: " .. tostring(LangUtil.GetLocalLang()))
    LogMgr.Instance:LogAlbumEnter("021611")

    UGUIManager.ShowDoubleMessage("parts", "close the wait panel?",
        function() wait:Close() print("message box: confirmed, wait panel closed") end,
        function() print("message box: cancelled") end)
end

function Shot() return shot end
