/*
 * Sets up the game's shared starting state in static fields: one player profile and a table of
 * hero stat models keyed by Role. InitData first builds the player from fixed values. It then
 * handles ten hero kinds in turn: it copies numbers from the Data.RawRole row for a HeroType into
 * a new HeroModel and fills five text arrays from numbered keys looked up through Multilingual.
 * Both sources are read when InitData is called, so they must be ready before it runs, and
 * playerData and heroDic stay null until then. gravity comes from its own initializer and does not
 * depend on InitData.
 */
using System.Collections.Generic;
using UnityEngine;
using Logic;

/// <summary>
/// Every member is static, so all callers share one copy of this state, and a second InitData call
/// replaces it for all of them.
/// </summary>
public class GameData
{

    /// <summary>
    /// Null until InitData runs. Each call assigns a new PlayerModel, so a reference kept from an
    /// earlier call still points to the old object.
    /// </summary>
    public static PlayerModel playerData;
    /// <summary>
    /// Keys are Role values, but the source rows are looked up by HeroType, and InitData pairs the
    /// two enums by hand. A new hero needs both the Role key and the matching HeroType lookup.
    /// After a complete InitData it holds ten entries.
    /// </summary>
    public static Dictionary<Role, HeroModel> heroDic;


    /// <summary>
    /// Must run before playerData or heroDic is read. Nothing here catches exceptions: if a lookup
    /// or parse throws, playerData has already been replaced and heroDic holds only the heroes
    /// added before the failing one.
    /// </summary>
    public static void InitData()
    {
        // The starting profile is built from literals; nothing in this method loads saved
        // progress.
        playerData = new PlayerModel();
        playerData.name = "龙一";
        playerData.title = "战神";
        playerData.fameLv = 0;
        // The starting gold and fame level are plain constants; any later change must be made on
        // playerData after this call.
        playerData.gold = 35000;
        playerData.curTower = "default";
        // The starting lineup is three roles in this order: Sniper, Revolver, Ninjia. All three
        // get heroDic entries below, so looking them up works only after InitData has finished.
        playerData.roleGroup = new List<Role>();
        playerData.roleGroup.Add(Role.Sniper);
        playerData.roleGroup.Add(Role.Revolver);
        playerData.roleGroup.Add(Role.Ninjia);

        // A new dictionary on each call is what stops the Add calls below from throwing on
        // duplicate keys when InitData runs again.
        heroDic = new Dictionary<Role, HeroModel>();

        // Every hero block follows the same order: new model, raw row for one HeroType, stats,
        // flags and display name, five text arrays, then Add under the matching Role. model, type
        // and hero are reused across blocks, so each block must reassign all three before using
        // them.
        HeroModel model = new HeroModel();
        // type is set before the RawRole lookup and the text keys, so the stats and the lines come
        // from the same hero.
        var type = HeroType.Revolver;
        // The model draws on five parts of this row: BodyInfo, BulletInfo, Skill, WeaponInfo and
        // Colliders.
        var hero = Data.RawRole[type];
        // The int casts drop any fractional part toward zero. For example, a source value of 99.7
        // becomes 99. This applies to HP, bullet count and skill cost in every block.
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // Revolver has one bullet stage. Stage 0 is copied into all three slots, so code that
        // reads any of the three indexes gets the same speed. These writes need HeroModel to
        // create bulSpeeds and acmTimes with at least three elements.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(0);
        // StorageSet[0] fills all three charge-time slots, matching the single speed stage above.
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[0];
        // The aim line length and the three collider lengths and angles (mid, up, down) are copied
        // one to one with no conversion.
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        // accumulated is false for Revolver, Bazooka, Police and Clown and true for the other six
        // heroes.
        model.accumulated = false;
        // The display name is a fixed literal, unlike the text lines below, which come from
        // Multilingual.
        model.name = "左轮";
        // maxAngleOffset is 1f for every hero in this method.
        model.maxAngleOffset = 1f;
        // The number of mock lines comes from a text entry. Joining the enum to a string uses its
        // name, so the key here is "DL_Revolver_Mock_all". int.Parse throws if that text is not an
        // integer, and a negative count makes the array allocation throw.
        int mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        // Keys count from 1 while the array counts from 0. With a count of 3, the loop reads
        // _Mock_1, _Mock_2 and _Mock_3 into indexes 0, 1 and 2. A count of 0 leaves an empty array
        // and makes no lookups.
        for(int i = 0;i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        // The Pity group uses the same pattern: read the count first, then the numbered keys.
        int pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        // The Kill text group goes into winWords, so the key suffix and the field name differ
        // here.
        int winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        // The Headshoot group goes into headShootWords.
        int shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        // The Dead group is the fifth and last text array for this hero.
        int deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Add would throw on a key that is already present; within one call each Role is added
        // exactly once.
        heroDic.Add(Role.Revolver, model);

        model = new HeroModel();
        // Reassigning type before the lookup matters: if the order were swapped, the Sniper model
        // would be built from the Revolver row.
        type = HeroType.Sniper;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // Sniper also has one speed stage, repeated into all three slots.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(0);
        // Sniper's three charge thresholds come from one maximum rather than StorageSet: zero,
        // half and full. For example, a BulletDmgASMaxTime of 2 gives 0, 1 and 2. If that field is
        // an integer type, the division truncates, so a maximum of 3 gives 0, 1 and 3.
        model.acmTimes[0] = 0;
        model.acmTimes[1] = hero.BulletInfo.BulletDmgASMaxTime / 2;
        model.acmTimes[2] = hero.BulletInfo.BulletDmgASMaxTime;
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        // Sniper is the only hero with accumulated set to true whose speed slots all repeat stage
        // 0.
        model.accumulated = true;
        model.name = "狙击手";
        model.maxAngleOffset = 1f;
        // The text keys now use the Sniper name, for example "DL_Sniper_Mock_all", so each hero
        // needs its own complete set of entries.
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // The Sniper entry matches the first role in the starting roleGroup.
        heroDic.Add(Role.Sniper, model);

        model = new HeroModel();
        // Bazooka follows the Revolver layout: one stage repeated, with accumulated false.
        type = HeroType.Bazooka;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(0);
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[0];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = false;
        model.name = "火箭筒";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Bazooka gets a heroDic entry even though it is not in the starting roleGroup.
        heroDic.Add(Role.Bazooka, model);

        model = new HeroModel();
        // Ninjia is the first block to read three separate stages.
        type = HeroType.Ninjia;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // GetSpeed is called with indexes 0, 1 and 2, so the source must define three speed stages
        // for this hero.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(1);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(2);
        // StorageSet must have at least three elements for Ninjia, or index 2 throws.
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[1];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[2];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = true;
        model.name = "忍者";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Ninjia is the third starting role, so after this Add all three roleGroup entries can be
        // looked up.
        heroDic.Add(Role.Ninjia, model);

        model = new HeroModel();
        // Firemagic uses the same three-stage speed and charge layout as Ninjia.
        type = HeroType.Firemagic;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // Each speed slot holds its own stage rather than a copy of stage 0.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(1);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(2);
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[1];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[2];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = true;
        model.name = "火法";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Firemagic's entry is keyed by Role.Firemagic, the counterpart of HeroType.Firemagic set
        // above.
        heroDic.Add(Role.Firemagic, model);

        model = new HeroModel();
        // Bowman uses the three-stage layout again.
        type = HeroType.Bowman;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(1);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(2);
        // The charge times come from StorageSet[0..2] one to one.
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[1];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[2];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = true;
        model.name = "弓箭手";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Bowman is the sixth Add in this method.
        heroDic.Add(Role.Bowman, model);

        model = new HeroModel();
        // Police goes back to the single-stage layout, with accumulated false.
        type = HeroType.Police;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // The speed and charge-time slots all repeat index 0, as in the Revolver block.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(0);
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[0];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = false;
        model.name = "警察";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Police is keyed by Role.Police.
        heroDic.Add(Role.Police, model);

        model = new HeroModel();
        // Blackman uses the three-stage layout.
        type = HeroType.Blackman;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // The three speed stages are read separately here.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(1);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(2);
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[1];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[2];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = true;
        model.name = "黑衣人";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Blackman is the eighth Add in this method.
        heroDic.Add(Role.Blackman, model);

        model = new HeroModel();
        // Clown is the last single-stage hero, with accumulated false.
        type = HeroType.Clown;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // All three slots repeat stage 0.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(0);
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[0];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = false;
        model.name = "小丑";
        model.maxAngleOffset = 1f;
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // Clown is keyed by Role.Clown.
        heroDic.Add(Role.Clown, model);

        model = new HeroModel();
        // Qigong, the last hero, uses the three-stage layout.
        type = HeroType.Qigong;
        hero = Data.RawRole[type];
        model.maxHP = (int)(hero.BodyInfo.Hp);
        model.bulNum = (int)(hero.BulletInfo.MaxBullet);
        model.skillAmount = (int)(hero.Skill.SkillCost);
        model.skillDuration = hero.Skill.param1;
        // Three separate speed stages are read, as for Ninjia.
        model.bulSpeeds[0] = hero.BulletInfo.GetSpeed(0);
        model.bulSpeeds[1] = hero.BulletInfo.GetSpeed(1);
        model.bulSpeeds[2] = hero.BulletInfo.GetSpeed(2);
        model.acmTimes[0] = hero.BulletInfo.StorageSet[0];
        model.acmTimes[1] = hero.BulletInfo.StorageSet[1];
        model.acmTimes[2] = hero.BulletInfo.StorageSet[2];
        model.length = hero.WeaponInfo.AimLineX;
        model.lengthMid = hero.Colliders.LengthMid;
        model.lengthUp = hero.Colliders.LengthUp;
        model.lengthDown = hero.Colliders.LengthDown;
        model.fireAngleMid = hero.Colliders.AngleMid;
        model.fireAngleUp = hero.Colliders.AngleUp;
        model.fireAngleDown = hero.Colliders.AngleDown;
        model.accumulated = true;
        model.name = "气功师";
        model.maxAngleOffset = 1f;
        // The text keys use the Qigong name for all five groups.
        mockLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Mock_all"));
        model.mockWords = new string[mockLen];
        for (int i = 0; i < mockLen; i++)
        {
            model.mockWords[i] = Multilingual.GetLanguage("DL_" + type + "_Mock_" + (i + 1));
        }
        pityLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Pity_all"));
        model.pityWords = new string[pityLen];
        for (int i = 0; i < pityLen; i++)
        {
            model.pityWords[i] = Multilingual.GetLanguage("DL_" + type + "_Pity_" + (i + 1));
        }
        winLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Kill_all"));
        model.winWords = new string[winLen];
        for (int i = 0; i < winLen; i++)
        {
            model.winWords[i] = Multilingual.GetLanguage("DL_" + type + "_Kill_" + (i + 1));
        }
        shootLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Headshoot_all"));
        model.headShootWords = new string[shootLen];
        for (int i = 0; i < shootLen; i++)
        {
            model.headShootWords[i] = Multilingual.GetLanguage("DL_" + type + "_Headshoot_" + (i + 1));
        }
        deadLen = int.Parse(Multilingual.GetLanguage("DL_" + type + "_Dead_all"));
        model.deadWords = new string[deadLen];
        for (int i = 0; i < deadLen; i++)
        {
            model.deadWords[i] = Multilingual.GetLanguage("DL_" + type + "_Dead_" + (i + 1));
        }
        // This is the tenth and last Add, so heroDic now holds ten entries, three of which match
        // the starting roleGroup.
        heroDic.Add(Role.Qigong, model);
    }

    /// <summary>
    /// Independent of InitData: the static initializer sets it when the class is first used, and
    /// InitData neither reads nor resets it. Because it is a writable public static field, any
    /// change made at runtime lasts for every reader.
    /// </summary>
    public static float gravity = -15;

}
