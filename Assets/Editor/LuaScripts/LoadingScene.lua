-- The bundles each scene needs, as { type = { bundle names } } from the bundle config:
-- LoadingScene<scene> is loaded before <scene> (Init: at the start, before the login screen),
-- LoadingScene<scene>Dispose is released when <scene> is left.
LoadingSceneInit = { UI = { "Login" }, CommonAssets = { "Common" } }
LoadingSceneLoginDispose = {}
LoadingSceneNovice = { BattleGround = { "Common" } }
LoadingSceneNoviceDispose = {}
LoadingSceneMain = { UI = { "MainUIScene", "Common" }, Hero = { "Sniper", "Revolver", "Bazooka", "Ninjia", "Firemagic", "Bowman", "Police", "Blackman", "Clown", "Qigong" } }
LoadingSceneMainDispose = {}
-- The GameController battles: the heroes' bullets and effects, the tower buffs, the battle HUD's pooled items;
-- PvE also the enemies and the reward panel's items (UI/Main).
local battle = { "Common", "Buff", "Sniper", "Revolver", "Bazooka", "Ninjia", "Firemagic", "Bowman", "Police", "Blackman", "Clown", "Qigong" }
LoadingScenedaytime_nobody = { BattleGround = battle, UI = { "PVP" } }
LoadingScenedaytime_nobodyDispose = {}
LoadingScenenetworking = { BattleGround = battle, UI = { "PVP" } }
LoadingScenenetworkingDispose = {}
LoadingSceneNoviceGuide = { BattleGround = battle, UI = { "PVP" } }
LoadingSceneNoviceGuideDispose = {}
LoadingScenePve = { BattleGround = { "Enemy", table.unpack(battle) }, UI = { "PVP", "Main" } }
LoadingScenePveDispose = {}
