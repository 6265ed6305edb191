-- Called by the lobby every frame with the frame time (LuaManager.OnUpdate).
function onUpdate(deltaTime)
end
