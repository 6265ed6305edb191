-- The weapons the player gains while playing, per hero (LuaManager.AddWeapon).
weaponTable = {}

function addWeapon(hero, weapon)
    weaponTable[hero] = weaponTable[hero] or {}
    table.insert(weaponTable[hero], weapon)
end
