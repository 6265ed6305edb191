-- The main menu's root (UIRoot): on start it loads the heroes' skins (AvatarSystem) and opens the menu panel, "MainPanel",
-- at the bottom of BoothManager's stack.
-- CS and typeof are xLua's; where the VM has none (NLua under the stand-in) they are made from luanet.
if not CS then
    local function namespace(prefix)
        return setmetatable({}, { __index = function(t, name)
            local v = luanet.import_type(prefix .. name) or namespace(prefix .. name .. ".")
            rawset(t, name, v)
            return v
        end })
    end
    luanet.load_assembly("Define")
    luanet.load_assembly("UnityEngine")
    CS = namespace("")
    typeof = luanet.ctype
end

-- Unity's component:GetComponentsInChildren(type), called through its generic form (this VM calls no generic method itself).
function GetComponentsInChildren(component, type)
    local methods = typeof(CS.UnityEngine.Component):GetMethods()
    for i = 0, methods.Length - 1 do
        local m = methods[i]
        if m.Name == "GetComponentsInChildren" and m:GetParameters().Length == 0 then
            return m:MakeGenericMethod(type):Invoke(component, nil)
        end
    end
end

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
        CS.BoothManager.Instance:PanelPush("MainPanel", root.transform)
    end,
})
