-- The bundles each scene needs, as { type = { bundle names } } from the bundle config:
-- LoadingScene<scene> is loaded before <scene> (Init: at the start, before the login screen),
-- LoadingScene<scene>Dispose is released when <scene> is left.
LoadingSceneInit = { UI = { "Login" }, CommonAssets = { "Common" } }
LoadingSceneLoginDispose = {}
LoadingSceneNovice = { BattleGround = { "Common" } }
LoadingSceneNoviceDispose = {}
LoadingSceneMain = { UI = { "MainUIScene", "Common" }, Hero = { "Sniper", "Revolver", "Bazooka", "Ninjia", "Firemagic", "Bowman", "Police", "Blackman", "Clown", "Qigong" } }
LoadingSceneMainDispose = {}
