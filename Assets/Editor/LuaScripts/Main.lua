-- The menu panel (a HotUpdatePanel, key "Main"): each button named "X-<Name>" opens the panel of key <Name> through BoothManager,
-- Btn_Match starts a match, Btn_Setting shows the sound settings placed under the UIRoot; its CoinPanel follows UIRoot's coin changes.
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
