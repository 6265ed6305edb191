-- The heroes whose bone sources (bundle Hero/<hero>, asset <hero>BoneSource) AvatarSystem loads for skinning.
HeroDataConfig = { "Sniper", "Revolver", "Bazooka", "Ninjia", "Firemagic", "Bowman", "Police", "Blackman", "Clown", "Qigong" }
