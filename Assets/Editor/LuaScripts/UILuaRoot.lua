-- The main menu's root (UIRoot): on start it loads the heroes' skins (AvatarSystem) and opens the menu panel, "Main",
-- at the bottom of BoothManager's stack.
-- The table C# calls (LuaObject): start, executeFunction, isContainsFunction, onDestroy; functions take (self, obj, ...).
function LuaObject(functions)
    function functions:start(obj) end
    function functions:executeFunction(obj, name, ...)
        if self[name] == nil then return false end
        self[name](self, obj, ...)
        return true
    end
    function functions:isContainsFunction(obj, name) return self[name] ~= nil end
    function functions:onDestroy(obj) end
    return functions
end

csharpCallLuaUILuaRoot = LuaObject({
    onStart = function(self, root)
        CS.AvatarSystem.Instance:Init()
        CS.BoothManager.Instance:PanelPush("Main", root.transform)
    end,
})
