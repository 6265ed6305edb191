-- The menu panel (a HotUpdatePanel, key "Main"): each button named "X-<Name>" opens the panel of key <Name> through BoothManager,
-- Btn_Match starts a match, Btn_Setting shows the sound settings placed under the UIRoot; its CoinPanel follows UIRoot's coin changes.

-- The battle buttons, each entering its scene through the loader: the local two-player game, practice with the
-- line-up, the novice guide, and PvE: the enemy tables' first chapter and mission with the line-up, each hero with
-- its current weapon from the save, and the energy wall's 100 points.
local battles = { Btn_Local = "daytime_nobody", Btn_Practice = "networking", Btn_NoviceGuide = "NoviceGuide", Btn_Pve = "Pve" }
local function enterBattle(scene)
    if scene == "Pve" then
        local lineup = CS.HeroListInfo.Instance
        lineup.pveModelInfo.pveMode = CS.PveMode.Mission
        lineup.pveModelInfo.chapter = 1
        lineup.pveModelInfo.mission = 1
        lineup.graduate.wallIncrease = 100 -- EnergyWall's points: it drains 100 over 180 s, and at 0 the mission ends
        lineup:SetPveWeapons()
    end
    CS.MySceneManager.LoadScene(scene)
end

csharpCallLuaMain = LuaObject({
    onStart = function(self, panel)
        local coin = panel:GetComponentsInChildren(typeof(CS.CoinPanel))[0]
        CS.UIRoot.Instance:AddChangeCoinEvent(function() coin:ChangeNum() end)
        local buttons = panel:GetComponentsInChildren(typeof(CS.UnityEngine.UI.Button))
        for i = 0, buttons.Length - 1 do
            local button = buttons[i]
            if button.name == "Btn_Match" then
                button.onClick:AddListener(function() CS.MatchManager.Instance:StartMatch() end)
            elseif button.name == "Btn_Setting" then
                button.onClick:AddListener(function() CS.UIRoot.Instance.transform:Find("SettingPanelMini").gameObject:SetActive(true) end)
            elseif battles[button.name] then
                button.onClick:AddListener(function() enterBattle(battles[button.name]) end)
            elseif string.find(button.name, "-", 1, true) then
                CS.BoothManager.Instance:RegisterPushPanelButtonEvent(button, panel.transform.parent)
            end
        end
    end,
    onPanelEnter = function(self, panel) panel.gameObject:SetActive(true) end,
    onPanelPause = function(self, panel) panel.gameObject:SetActive(false) end,
    onPanelResume = function(self, panel) panel.gameObject:SetActive(true) end,
    onPanelExit = function(self, panel) panel.gameObject:SetActive(false) end,
})
