-- The book's Lua (pocketvehicle 021611). LogicDriver runs this file, then calls Main once the book is entered.

local frames = 0

function Main()
    local tab = StaticLogicTable.Load()
    print("version table: MiniAppBundleCode " .. tab.MiniAppBundleCode .. ", " .. tab:GetProjectsCount() .. " projects")

    local prof = ProfManagerCSWrap.Instance
    print("profile: device " .. prof.DeviceID .. ", book 021611 " .. tostring(prof:GetState("021611")))

    local go = UnityEngine.GameObject.New("book021611")
    local com = go:AddComponent(LuaFramework.LuaHelper.GetType("LuaCom"))
    com.LuaComponent = {
        Update = function(self)
            frames = frames + 1
            if frames <= 3 then
                print("LuaCom Update " .. frames)
            end
        end,
    }

    DownloadFacadeCSWrap.Instance:StartDownload("pocketvehicle", "021611",
        function(progress, size) print(string.format("download %.0f%% of %d bytes", progress * 100, size)) end,
        function(name) print("download failed: " .. name) end,
        function() print("download end") end)
end
