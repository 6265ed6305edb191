/*
 * Runs a PvE battle scene. Awake loads the enemy, chapter, attack and boss definition tables,
 * builds a static wave table for each enemy kind, and plans the first round's spawn list. Each
 * frame, Update regenerates skill energy, spawns queued enemies at a random interval, moves
 * enemies, helpers and bullets, returns dead ones to their pools, and ends a mission once its last
 * round is cleared. Two skills that cost energy are wired to UI buttons in Start, and four
 * upgrades spend forceGiven at a price that rises after each purchase. End posts a settlement to
 * the server, and scene changes through ChangeScene wait for that post to finish.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class EnemyManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the newest instance; other scripts reach this manager through it.
    /// </summary>
    public static EnemyManager Instance;

    public PveMode pveMode { get; private set; }
    public int difficulty { get; private set; }

    public PveRewardPanel pveRewardPanel;

    /// <summary>
    /// Battle currency, added through AddForceGiven and spent by the four upgrade handlers;
    /// forceGivenText is rewritten each time it changes.
    /// </summary>
    public int forceGiven;
    public Text forceGivenText;

    public Text upgradeEnergy;
    /// <summary>
    /// Each upgrade price starts at 35 in Awake and rises by 5 after every purchase of that
    /// upgrade.
    /// </summary>
    int energyConsume;
    public Text upgradeHp;
    int hpConsume;
    public Text upgradeDamage;
    int damageConsume;
    public Text upgradeFireSpeed;
    int fireSpeedConsume;
    public GameObject gameInfoPanel;

    public Image roundProgress;
    public Text roundText;


    public GameObject resultPanel;
    public List<Text> resultText;

    /// <summary>
    /// Two counters: End shows index 0 as monsters killed and index 1 as bosses killed. Awake adds
    /// both slots so AddStrikeRecord can index them.
    /// </summary>
    List<int> StrikeRecord;


    /// <summary>
    /// Units spawned for the player by the call-fire skill. Update moves them whether or not
    /// isUpdate is set, so they keep acting during a time stop.
    /// </summary>
    List<Enemy> playerHelperGroup;
    public List<Enemy> enemyGroup { get; private set; }
    /// <summary>
    /// Bullets registered by GenEnemyBullet. Update advances them only while isUpdate is true, and
    /// TimeStillness returns them all to the pool.
    /// </summary>
    List<EnemyBullet> enemyBulletGroup;

    public bool isPause { get; private set; }

    /// <summary>
    /// Maps a RefreshKind to a function of (parameter array, round number) that returns how many
    /// enemies of a kind appear in that round; kind D always returns 0.
    /// </summary>
    Dictionary<RefreshKind, Func<float[], int, int>> RefreshKindDict;

    /// <summary>
    /// Static, so InitChapterInfo builds it only once per run. Outer key is an enemy kind, inner
    /// key is the mission key "chapter_mission", and the value is that kind's parameter array read
    /// from the Chapter row.
    /// </summary>
    static Dictionary<string, Dictionary<string, float[]>> chapterDict;
    /// <summary>
    /// Mission key to the WaveMax of that Chapter row.
    /// </summary>
    static Dictionary<string, int> maxChapterNum;



    /// <summary>
    /// WaveMax of the current mission, read in Awake. RefreshEnemy starts no new round once
    /// roundNum reaches maxChapter - 1, in either mode.
    /// </summary>
    private int maxChapter;
    /// <summary>
    /// 当前波数刷新出来的敌人
    /// </summary>
    List<EnemyInfo> currentRoundEnemy;
    /// <summary>
    /// Set when the boss prefab is instantiated in LoadBossClipAndGenerateBoss.
    /// </summary>
    public Boss Boss { get; set; }

    List<string> colliderEnemy;


    /// <summary>
    /// False during a time stop; it gates enemy spawning, enemy movement and enemy bullet updates.
    /// </summary>
    public bool isUpdate = false;
    /// <summary>
    /// Set on a mission's boss round; while it is true, an empty enemyGroup does not end the game.
    /// </summary>
    public bool isHasBoss = false;

    /// <summary>
    /// Seconds between spawns: a random 3 to 4 seconds divided by the round's total enemy count, so
    /// a round spawns over about 3 to 4 seconds whatever its size. Example: 3.6 / 8 enemies = 0.45
    /// s.
    /// </summary>
    float refreshInterval;
    float refreshTimer;
    /// <summary>
    /// Time.time when the current round's spawn list ran out; the next round starts more than 4
    /// seconds later.
    /// </summary>
    float gameTimer;
    float gameStartTime;
    float gameEndTime;

    /// <summary>
    /// Skill energy, capped by energy (10 from Start). It regenerates one point every 1.5 seconds,
    /// and each skill costs 5.
    /// </summary>
    int currentEnergy;

    public int roundNum { get; private set; }

    int energy;

    /// <summary>
    /// Accumulates deltaTime toward the next 1.5-second energy tick.
    /// </summary>
    float time;

    /// <summary>
    /// Polled by LoadBossClipAndGenerateBoss before the boss is created.
    /// </summary>
    bool isLoadBossClipFinish;

    /// <summary>
    /// True while the current round still has queued spawns in currentRoundEnemy.
    /// </summary>
    public bool isRefresh;
    /// <summary>
    /// Set once by End; it stops Update and makes further calls to End return at once.
    /// </summary>
    bool isEnd = false;
    void Awake()
    {

        Instance = this;
        // 0, 1 or 2 picks the Easy, Normal or Hard parameter arrays in GetRefreshParams.
        difficulty = HeroListInfo.Instance.pveModelInfo.harder;
        pveMode = HeroListInfo.Instance.pveModelInfo.pveMode;
        enemyBulletGroup = new List<EnemyBullet>();
        currentRoundEnemy = new List<EnemyInfo>();
        RefreshKindDict = new Dictionary<RefreshKind, Func<float[], int, int>>();
        enemyGroup = new List<Enemy>();
        colliderEnemy = new List<string>();
        playerHelperGroup = new List<Enemy>();
        StrikeRecord = new List<int>();
        // Two slots, for monster kills and boss kills.
        StrikeRecord.Add(0);
        StrikeRecord.Add(0);
        colliderEnemy.Add("monster01-01");
        colliderEnemy.Add("monster03_01");
        RefreshKindDict.Add(RefreshKind.A, RefreshKindA);
        RefreshKindDict.Add(RefreshKind.B, RefreshKindB);
        RefreshKindDict.Add(RefreshKind.C, RefreshKindC);
        RefreshKindDict.Add(RefreshKind.D, (s,s1) => { return 0; });
        // The tables must be loaded before InitChapterInfo and SetEnemyType read their DataDict.
        LoadDefineFile<EnemyObject>.LoadFile<string>();
        LoadDefineFile<Chapter>.LoadFile<string>();
        LoadDefineFile<AttackKind>.LoadFile<string>();
        LoadDefineFile<BossConfig>.LoadFile<string>();
        InitChapterInfo();
       

        // roundNum is zero-based; the round labels and spawn lists use roundNum + 1.
        roundNum = 0;
        gameTimer = 0;
        refreshTimer = 0;
        SetRoundShow(roundNum + 1);
        forceGivenText.text = Multilingual.GetLanguage("Pve_ForceGiven") + "：" + forceGiven;
        // Fills currentRoundEnemy and refreshInterval for round 1. Mission mode reads
        // maxChapterNum, which InitChapterInfo has just filled.
        SetEnemyType(roundNum + 1);
        isRefresh = true;
        isUpdate = true;
        isEnd = false;
        isHasBoss = false;
        isPause = false;
        gameStartTime = Time.time;

        energyConsume = hpConsume = damageConsume = fireSpeedConsume = 35;
        upgradeHp.text = Multilingual.GetLanguage("Pve_RecoverHp") + ":" + hpConsume;
        upgradeDamage.text = Multilingual.GetLanguage("Pve_AddDamage") + ":" + damageConsume;
        upgradeEnergy.text = Multilingual.GetLanguage("Pve_Shield") + ":" + energyConsume;
        upgradeFireSpeed.text = Multilingual.GetLanguage("Pve_AddAtkSpd") + ":" + fireSpeedConsume;

        // The key has the form chapter_mission; indexing a Dictionary with an absent key throws
        // KeyNotFoundException.
        maxChapter = maxChapterNum[HeroListInfo.Instance.pveModelInfo.chapter + "_" + HeroListInfo.Instance.pveModelInfo.mission];
    }

    Button callFireCDButton;
    Button timeStillnessCDButton;
    Image callFireCDImage;
    Image timeStillnessCDImage;
    /// <summary>
    /// Finds both skill buttons and their CD overlays by path under UiController, so that UI must
    /// exist before Start runs.
    /// </summary>
    void Start()
    {
        callFireCDButton = UiController.Instance.transform.Find("LeftButtonGroup/Skill").GetComponent<Button>();
        callFireCDImage = callFireCDButton.transform.Find("CD").GetComponent<Image>();
        callFireCDButton.onClick.AddListener(FireSupport);
        timeStillnessCDButton = UiController.Instance.transform.Find("LeftButtonGroup/Skill2").GetComponent<Button>();
        timeStillnessCDImage = timeStillnessCDButton.transform.Find("CD").GetComponent<Image>();
        timeStillnessCDButton.onClick.AddListener(TimeStillness);
        // The cap and the current energy both start at 10, so both skills can be used at once.
        energy = 10;
        currentEnergy = 10;
        Singleton<TalouEnergyManager>.Instance.CreateTalouEnergy(UiController.Instance.leftEneryPos, 10, .6f);



    }

    /// <summary>
    /// Clears the bullet pool and resets SinglePlayerMove's static hit, combo and shot counters, so
    /// the next battle's hit rate and combo start from zero.
    /// </summary>
    void OnDestroy()
    {
        GenericityPool<EnemyBullet>.Clear();
        SinglePlayerMove.playerHitNum = 0;
        SinglePlayerMove.playerMaxDoubleHit = 0;
        SinglePlayerMove.playerDoubleHit = 0;
        SinglePlayerMove.playerFireNum = 0;
    }

    private void InitChapterInfo()
    {
        // The tables are static, so only the first manager of a run builds them.
        if (chapterDict != null)
        {
            return;
        }
        chapterDict = new Dictionary<string, Dictionary<string, float[]>>();
        maxChapterNum = new Dictionary<string, int>();
        foreach (string i in LoadDefineFile<EnemyObject>.DataDict.Keys)
        {
            // Kinds containing '#' are skipped here and in SetEndlessEnemyType; call-fire units
            // use such a kind.
            if (i.Contains("#"))
            {
                continue;
            }
            // Only kinds that have a public field of the same name on Chapter get a wave table.
            if (typeof(Chapter).GetField(i) == null)
            {
                continue;
            }
            chapterDict.Add(i, new Dictionary<string, float[]>());
            foreach (DictionaryEntry j in LoadDefineFile<Chapter>.DataDict)
            {
                // Reflection reads the field named after the kind from each Chapter row, giving
                // that kind's parameter array for the mission.
                float[] wave = (float[])((Chapter)j.Value).GetType().GetField(i).GetValue(j.Value);
                string id = j.Key.ToString();
                chapterDict[i].Add(id, wave);
                // Each mission key is seen once per enemy kind, so WaveMax is recorded only the
                // first time.
                if (maxChapterNum.ContainsKey(id) == false)
                {
                    maxChapterNum.Add(id, ((Chapter)j.Value).WaveMax);
                }

            }

        }

    }

    void Update()
    {
        if (isEnd == true || isPause == true)
        {
            return;
        }

        // Pressing C spawns Boss1 at any time during play.
        if (Input.GetKeyDown(KeyCode.C))
        {
            GenerateBoss("Boss1");
        }


        // Regenerates one energy point every 1.5 seconds below the cap and lights that pip.
        if (currentEnergy < energy)
        {
            time += Time.deltaTime;
            if (time >= 1.5f)
            {

                time = 0;
                currentEnergy += 1;
                Singleton<TalouEnergyManager>.Instance.OpenEnergy(true, currentEnergy);
            }
        }

        if (isUpdate)
        {
            RefreshEnemy();
        }

        //所有敌机移动
        Enemy enemy;
        // Iterates backwards so RemoveAt does not skip the next element. Dead enemies are pooled
        // even during a time stop; live ones move only while isUpdate is true.
        for (int i = enemyGroup.Count - 1; i >= 0; i--)
        {
            enemy = enemyGroup[i];
            if (enemy.isDie)
            {
                GenericityPool<Enemy>.SaveGameObject(enemy);
                enemyGroup.RemoveAt(i);
            }
            else
            {
                if (isUpdate == true)
                {
                    enemy.Move();
                    enemy.OnUpdate();
                }
            }

        }

        // Helpers are not gated by isUpdate, so the call-fire strike still flies during a time
        // stop.
        for (int i = playerHelperGroup.Count - 1; i >= 0; i--)
        {
            enemy = playerHelperGroup[i];
            if (enemy.isDie)
            {
                GenericityPool<Enemy>.SaveGameObject(enemy);
                playerHelperGroup.RemoveAt(i);
            }
            else
            {
                enemy.Move();
                enemy.OnUpdate();
            }

        }

        if (isUpdate)
        {
            EnemyBullet enemyBullet;
            for (int i = enemyBulletGroup.Count - 1; i >= 0; i--)
            {
                enemyBullet = enemyBulletGroup[i];
                if (enemyBullet.isDie)
                {
                    GenericityPool<EnemyBullet>.SaveGameObject(enemyBullet);
                    enemyBulletGroup.RemoveAt(i);
                }
                else
                {
                    enemyBullet.OnUpdate();
                }

            }
        }


        // A mission ends only when no enemies remain, no spawns are queued and no boss is pending.
        // CheckGameResult returns false in Endless mode, so Endless never ends here. Example:
        // WaveMax 5 and roundNum 4 give 5 >= 5, so End runs.
        if (enemyGroup.Count == 0 && isRefresh == false && isHasBoss == false)
        {
            if (CheckGameResult(pveMode, roundNum + 1) == true)
            {
                End();
                return;
            }
        }

    }

    /// <summary>
    /// Index 0 counts monsters and index 1 counts bosses; any other index throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void AddStrikeRecord(int index)
    {
        StrikeRecord[index] += 1;
    }

    /// <summary>
    /// Negative values are used to pay for upgrades.
    /// </summary>
    public void AddForceGiven(int value)
    {
        forceGiven += value;
        forceGivenText.text = Multilingual.GetLanguage("Pve_ForceGiven") + "：" + forceGiven;
    }

    /// <summary>
    /// The Pve_Round text is split on '|' into the parts before and after the number, so it needs
    /// at least one '|'. Example in Mission mode with round 3 of 5: the label reads "3/5" and the
    /// bar fills to 0.6. Endless mode shows a full bar.
    /// </summary>
    public void SetRoundShow(int roundNum)
    {
        string[] text = Multilingual.GetLanguage("Pve_Round").Split('|');
        roundText.text = text[0] + roundNum + text[1];
        switch (pveMode)
        {
            case PveMode.Endless:
                roundText.text = text[0] + roundNum + text[1];
                roundProgress.fillAmount = 1;
                break;
            case PveMode.Mission:
                int chapter = HeroListInfo.Instance.pveModelInfo.chapter;
                int mission = HeroListInfo.Instance.pveModelInfo.mission;
                string key = chapter + "_" + mission;
                roundText.text = text[0] + roundNum + "/" + maxChapterNum[key] + text[1];
                roundProgress.fillAmount = (float)roundNum / maxChapterNum[key];
                break;
        }
    }

    /// <summary>
    /// With timeScale at 0, deltaTime-based timers and Time.time stop, and Update also returns
    /// early.
    /// </summary>
    public void GamePause()
    {
        isPause = true;
        Time.timeScale = 0;
        gameInfoPanel.SetActive(isPause);

    }

    public void GameResume()
    {
        isPause = false;
        Time.timeScale = 1;
        gameInfoPanel.SetActive(isPause);
    }

    /// <summary>
    /// Returns false for an unhandled mode or when the mission has no further round to plan.
    /// </summary>
    public bool SetEnemyType(int roundNum)
    {
        switch (pveMode)
        {
            case PveMode.Endless:
                return SetEndlessEnemyType(roundNum);
            case PveMode.Mission:
                return SetMissionEnemyType(roundNum);
        }
        return false;
    }

    /// <summary>
    /// For each kind without '#', the kind's RefreshKind formula is applied to its
    /// difficulty-specific parameters. Every kind with a positive count is appended to
    /// currentRoundEnemy.
    /// </summary>
    private bool SetEndlessEnemyType(int roundNum)
    {
        int sumAll = 0;
        foreach (object i in LoadDefineFile<EnemyObject>.DataDict.Values)
        {
            EnemyObject enemyObject = i as EnemyObject;
            if (enemyObject.EnemyKind.Contains("#"))
            {
                continue;
            }
            int num = RefreshKindDict[enemyObject.RefreshKind].Invoke(GetRefreshParams(enemyObject.EnemyKind), roundNum);
            if (num > 0)
            {
                sumAll += num;
                EnemyInfo enemyInfo = new EnemyInfo
                {
                    enemyKind = enemyObject.EnemyKind,
                    number = num,
                    roundNum = roundNum
                };
                currentRoundEnemy.Add(enemyInfo);
            }
        }
        // If no kind spawns, sumAll is 0 and the float division gives infinity, but the list is
        // then empty and RefreshEnemy never compares against the interval.
        refreshInterval = UnityEngine.Random.Range(3, 4f) / sumAll;
        return true;
    }

    private bool SetMissionEnemyType(int roundNum)
    {
        int sumAll = 0;
        string missionNum = HeroListInfo.Instance.pveModelInfo.chapter + "_" + HeroListInfo.Instance.pveModelInfo.mission;

        if (LoadDefineFile<Chapter>.DataDict.Contains(missionNum) == false)
        {
            return false;
        }

       
        // No plan for rounds past the mission's WaveMax.
        if (roundNum > maxChapterNum[missionNum])
        {
            return false;
        }
        // Regular enemies are planned for every round unless this is the last round and the
        // mission names a boss.
        if (((Chapter)LoadDefineFile<Chapter>.DataDict[missionNum]).BossKind == "none" || roundNum != maxChapterNum[missionNum])
        {
            foreach (var value in chapterDict)
            {
                float[] nums = value.Value[missionNum];
                // The last element of each kind's array holds its RefreshKind as a number. The
                // whole array is passed as parameters, so the leading positions follow the same
                // layout as the RefreshKind functions.
                var num = RefreshKindDict[(RefreshKind)(int)nums[nums.Length - 1]].Invoke(nums, roundNum);
                if (num > 0)
                {
                    sumAll += num;
                    EnemyInfo enemyInfo = new EnemyInfo
                    {
                        enemyKind = value.Key,
                        number = num,
                        roundNum = roundNum
                    };
                    currentRoundEnemy.Add(enemyInfo);
                }
            }

        }
        else
        {
            // A boss round queues no regular enemies; isHasBoss holds off the end check while the
            // boss is alive.
            isHasBoss = true;
            GenerateBoss(((Chapter)LoadDefineFile<Chapter>.DataDict[missionNum]).BossKind);
        }
        refreshInterval = UnityEngine.Random.Range(3, 4f) / sumAll;

        return true;

    }

    /// <summary>
    /// Does not check for a floor of zero; the skills check currentEnergy &gt;= 5 before calling.
    /// </summary>
    public void ConsumeEnergy(int consume)
    {

        currentEnergy -= consume;
        Singleton<TalouEnergyManager>.Instance.CloseEnergy(true, currentEnergy);
    }

    /// <summary>
    /// Only Mission mode can finish. It clamps this.roundNum to WaveMax so the result screen shows
    /// the full count. Example: passed 5 with WaveMax 5, roundNum becomes 5.
    /// </summary>
    private bool CheckGameResult(PveMode pveMode, int roundNum)
    {
        switch (pveMode)
        {
            case PveMode.Mission:

                string missionNum = HeroListInfo.Instance.pveModelInfo.chapter + "_" + HeroListInfo.Instance.pveModelInfo.mission;
                if (roundNum >= maxChapterNum[missionNum])
                {
                    this.roundNum = maxChapterNum[missionNum];
                    return true;
                }

                break;
        }
        return false;
    }


    private float[] GetRefreshParams(string enemyKind)
    {
        switch (difficulty)
        {
            case 0:
                return ((EnemyObject)LoadDefineFile<EnemyObject>.DataDict[enemyKind]).EasyNumber;
            case 1:
                return ((EnemyObject)LoadDefineFile<EnemyObject>.DataDict[enemyKind]).NormalNumber;
            case 2:
                return ((EnemyObject)LoadDefineFile<EnemyObject>.DataDict[enemyKind]).HardNumber;
        }
        return new float[0];
    }

    /// <summary>
    /// Layout: [0] first round, [1] period, [2] square coefficient, [3] step coefficient, [4]
    /// remainder coefficient, [5] and [6] a subtracted term, [7] constant. Example:
    /// {1,2,0,1,0,0,1,3} at round 5 gives t=4, then 0 + 1*(4/2) + 0 - 0 = 2, truncated to 2, plus 3
    /// = 5. Rounds before [0] and negative results give 0.
    /// </summary>
    private int RefreshKindA(float[] nums, int roundNum)
    {
        int num = 0;
        int t = roundNum - (int)nums[0];
        num = (int)(nums[2] * (t - nums[1]) * (t - nums[1]) + nums[3] * (t / nums[1]) + nums[4] * (roundNum % nums[1]) - nums[5] * ((t + nums[1] / 2) / nums[6])) + (int)nums[7];
        if (roundNum < nums[0])
        {
            num = 0;
        }
        if (num < 0)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Spawns only on rounds that are multiples of the period [1]. Example: {2,3,1.5,1} at round 6
    /// gives (int)(1.5*2)+1 = 4; round 7 gives 0.
    /// </summary>
    private int RefreshKindB(float[] nums, int roundNum)
    {
        int num = 0;
        num = (int)(nums[2] * (roundNum / nums[1])) + (int)nums[3];
        if (roundNum < nums[0])
        {
            num = 0;
        }
        if (roundNum % nums[1] != 0)
        {
            num = 0;
        }
        if (num < 0)
        {
            num = 0;
        }

        return num;
    }

    /// <summary>
    /// The complement of B: spawns on every round except multiples of the period. Example:
    /// {1,4,0,1,1} at round 6 gives 0 + 1.5 + 1*(6%4=2) = 3.5, truncated to 3.
    /// </summary>
    private int RefreshKindC(float[] nums, int roundNum)
    {
        int num = 0;
        num = (int)(nums[2] * (roundNum / nums[1]) * (roundNum / nums[1]) + nums[3] * (roundNum / nums[1]) + nums[4] * (roundNum % nums[1]));
        if (roundNum < nums[0])
        {
            num = 0;
        }
        if (roundNum % nums[1] == 0)
        {
            num = 0;
        }
        if (num < 0)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Shows the overlay, waits the optional delay, then drains fillAmount from 1 to 0 over cd
    /// seconds of Time.time, so a pause stops the drain. At 0 it hides the overlay and makes the
    /// button clickable again. Example: with cd 10, the fill is 0.6 after 4 seconds.
    /// </summary>
    IEnumerator ComputeSkillCD(Image image, Image cdImage, float cd, float wait = 0)
    {
        if (cdImage.gameObject.activeSelf == false)
        {
            cdImage.gameObject.SetActive(true);
            cdImage.fillAmount = 1;
        }
        if (wait != 0)
        {
            yield return new WaitForSeconds(wait);
        }
        float startTime = Time.time;

        while (true)
        {
            float ratio = 1 - ((Time.time - startTime) / cd);

            cdImage.fillAmount = ratio;

            if (ratio <= 0)
            {
                cdImage.gameObject.SetActive(false);
                break;
            }

            yield return null;
        }
        image.raycastTarget = true;
    }

    /// <summary>
    /// Costs 5 energy, freezes enemy updates and spawning, and returns every enemy bullet to the
    /// pool. UpdateResume then blocks the button and handles the duration.
    /// </summary>
    void TimeStillness()
    {
        if (currentEnergy < 5)
        {
            return;
        }
        ConsumeEnergy(5);
        isUpdate = false;
        foreach (EnemyBullet i in enemyBulletGroup)
        {
            GenericityPool<EnemyBullet>.SaveGameObject(i);
        }
        enemyBulletGroup.Clear();
        SoundManager.instance.Play("stopWave_skill");
        StartCoroutine(UpdateResume());
    }

    /// <summary>
    /// Counts the stop duration with deltaTime, so a pause does not shorten it. Each full second it
    /// deals the upgrade's damage to every enemy when that damage is positive.
    /// </summary>
    IEnumerator UpdateResume()
    {


        timeStillnessCDButton.image.raycastTarget = false;
        timeStillnessCDImage.gameObject.SetActive(true);
        timeStillnessCDImage.fillAmount = 1;
        Effect stopWave = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "StopWave_skills", new Vector3(12, 3, 0), Quaternion.Euler(0, 180, 0));
        stopWave.Play(null, 1);
        float time = 0;
        float timeTotal = 0;
        while (timeTotal < HeroListInfo.Instance.graduate.timeStillnessIncrease.time)
        {
            time += Time.deltaTime;
            timeTotal += Time.deltaTime;

            if (time >= 1 && HeroListInfo.Instance.graduate.timeStillnessIncrease.damage > 0)
            {
                foreach (Enemy i in enemyGroup)
                {
                    i.TakeDamage(HeroListInfo.Instance.graduate.timeStillnessIncrease.damage);
                }
                time = 0;
            }
            yield return null;
        }

        // The unfinished part of the last second is truncated to tenths and deals that share of
        // the damage. Example: 0.57 s left with damage 10 gives 0.5 * 10 = 5.
        if (time >= 0.1f && HeroListInfo.Instance.graduate.timeStillnessIncrease.damage > 0)
        {
            time = (int)(time * 10);
            time = time / 10;
            foreach (Enemy i in enemyGroup)
            {
                i.TakeDamage((int)(time * HeroListInfo.Instance.graduate.timeStillnessIncrease.damage));
            }
        }



        // Restores movement and spawning before the cooldown starts.
        isUpdate = true;
        StartCoroutine(ComputeSkillCD(timeStillnessCDButton.image, timeStillnessCDImage, HeroListInfo.Instance.graduate.timeStillnessIncrease.cd));

    }

    public void FireSupport()
    {
        if (currentEnergy < 5)
        {
            return;
        }
        ConsumeEnergy(5);
        callFireCDButton.image.raycastTarget = false;
        // The strike count is the upgrade's number, capped by the number of enemies alive.
        int num = Mathf.Min(HeroListInfo.Instance.graduate.callFireSkillIncrease.number, enemyGroup.Count);

        Vector3[] vector3;
        if (num == 0)
        {
            // With no enemies, one strike is still fired at y = 0.
            vector3 = new Vector3[] { Vector3.zero };
        }
        else
        {
            // Empty slots (Vector3.zero) fill first. Once all are full, a new enemy replaces the
            // filled slot with the smallest x, if that x is below its own, so the strike keeps the
            // enemies with the largest x. Example: 2 slots and x = -10, -3, -7 keep -3 and -7.
            vector3 = new Vector3[num];
            for (int i = 0; i < enemyGroup.Count; i++)
            {
                int index = -1;
                for (int j = 0; j < vector3.Length; j++)
                {
                    if (vector3[j] == Vector3.zero)
                    {
                        index = j;
                        break;
                    }
                    if (vector3[j].x < enemyGroup[i].transform.position.x)
                    {
                        if (index == -1)
                        {
                            index = j;
                        }
                        else if (vector3[j].x < vector3[index].x)
                        {
                            index = j;
                        }
                    }
                }
                if (index != -1)
                {
                    vector3[index] = enemyGroup[i].transform.position;
                }
            }
        }
        SoundManager.instance.Play("callFireGun_skill");
        for (int i = 0; i < vector3.Length; i++)
        {
            // One helper unit per chosen target, at that target's height.
            GenerateCallFire(true, vector3[i].y, "#Light1Triangle");
        }
        StartCoroutine(ComputeSkillCD(callFireCDButton.image, callFireCDImage, HeroListInfo.Instance.graduate.callFireSkillIncrease.cd));

    }

    /// <summary>
    /// isLeft spawns a player helper at x=14 turned 180° into playerHelperGroup; otherwise an enemy
    /// model at x=-14 into enemyGroup. Both use the displayed round number.
    /// </summary>
    public void GenerateCallFire(bool isLeft, float y, string enemyName)
    {
        string path = isLeft ? "PlayerCallFire" : "monster-7";
        Enemy enemy = GenericityPool<Enemy>.GetGameObject("BattleGround", "Enemy",path , new Vector3(isLeft ? 14 : -14, y, -0.8f), Quaternion.Euler(0, isLeft ? 180 : 0, 0));
        enemy.OnStart(enemyName, roundNum + 1);
        if (isLeft)
        {
            playerHelperGroup.Add(enemy);
        }
        else
        {
            enemyGroup.Add(enemy);
        }
    }

    /// <summary>
    /// Called only while isUpdate is true. When refreshInterval has passed, it picks a random
    /// queued kind, spawns one enemy of it, and removes the kind when its count reaches zero. When
    /// the queue is empty, it stamps gameTimer. More than 4 seconds later, it starts the next round
    /// while roundNum &lt; maxChapter - 1. Example: with maxChapter 5, roundNum advances up to 4.
    /// </summary>
    private void RefreshEnemy()
    {
        if (isRefresh == true)
        {
            if (currentRoundEnemy.Count > 0)
            {
                if (isUpdate == true)
                {
                    refreshTimer += Time.deltaTime;

                    if (refreshTimer >= refreshInterval)
                    {
                        refreshTimer = 0;
                        int enemyRow = UnityEngine.Random.Range(0, currentRoundEnemy.Count);
                        EnemyInfo enemyInfo = currentRoundEnemy[enemyRow];
                        enemyInfo.number -= 1;
                        EnemyObject enemyObj = (EnemyObject)LoadDefineFile<EnemyObject>.DataDict[enemyInfo.enemyKind];
                        GenerateEnemy(enemyObj, enemyInfo);
                        if (enemyInfo.number <= 0)
                        {
                            currentRoundEnemy.RemoveAt(enemyRow);
                        }
                        else
                        {
                            // EnemyInfo is a struct, so the decremented copy has to be written
                            // back into the list.
                            currentRoundEnemy[enemyRow] = enemyInfo;
                        }
                    }
                }
            }
            else
            {
                isRefresh = false;
                gameTimer = Time.time;
            }
        }
        else
        {
            if (Time.time - gameTimer > 4 && roundNum < maxChapter - 1)
            {
                NextRoundStart();

            }
        }
    }

    /// <summary>
    /// Advances roundNum even when SetEnemyType then returns false, leaving isRefresh false.
    /// </summary>
    public void NextRoundStart()
    {
        Debug.Log("dadadasdada");
        roundNum += 1;
        // Preloads the timer with the previous round's interval, so the first spawn of the new
        // round comes at once if the new interval is not longer.
        refreshTimer = refreshInterval;

        if (SetEnemyType(roundNum + 1) == true)
        {
            isRefresh = true;
            SetRoundShow(roundNum + 1);
        }

    }

    /// <summary>
    /// Spawns at x=-14 at a random height in [-1.5, 7.5). Each existing enemy whose box, from
    /// GetSize, overlaps the new one pushes it further left by both widths plus 0.5. The checks run
    /// in list order against the already shifted position.
    /// </summary>
    public void GenerateEnemy(EnemyObject enemyObj, EnemyInfo ei)
    {

        float y = UnityEngine.Random.Range(-1.5f, 7.5f);
        Enemy enemy = GenericityPool<Enemy>.GetGameObject("BattleGround", "Enemy",
                                                    "monster-" + enemyObj.Model,
                                                    new Vector3(-14, y, 0),
                                                    Quaternion.identity);
        // ei.roundNum passes the round the enemy was planned for into its setup.
        enemy.OnStart(enemyObj.EnemyKind, ei.roundNum);
        foreach (Enemy i in enemyGroup)
        {
            if (Mathf.Abs(i.transform.position.x - enemy.transform.position.x) < i.GetSize().width + enemy.GetSize().width)
            {
                if (Mathf.Abs(i.transform.position.y - enemy.transform.position.y) < i.GetSize().heigh + enemy.GetSize().heigh)
                {
                    enemy.transform.position = i.transform.position - new Vector3(i.GetSize().width + enemy.GetSize().width + 0.5f, 0, 0);
                }
            }
        }
        if (enemy != null)
        {
            enemyGroup.Add(enemy);
        }

    }

    /// <summary>
    /// Shows a warning effect for 3 seconds, parented to the UI at local (0,222), plays the boss
    /// sound, then creates the boss through the coroutine.
    /// </summary>
    private void GenerateBoss(string bossName)
    {
        Effect beginWarning = GenericityPool<Effect>.GetGameObject("BattleGround", "Enemy", "Networking_BossWarning_eff", Vector3.zero, Quaternion.identity);
        beginWarning.Play(UiController.Instance.transform, 3);
        beginWarning.transform.localScale = Vector3.one;
        beginWarning.transform.localEulerAngles = Vector3.zero;
        beginWarning.transform.localPosition = new Vector3(0, 222, 0);
        SoundManager.instance.Play("bosscome");
        StartCoroutine(LoadBossClipAndGenerateBoss(bossName));
    }

    IEnumerator LoadBossClipAndGenerateBoss(string bossName)
    {
        LoadBossAudioClip(bossName);
        while (isLoadBossClipFinish == false)
        {
            yield return null;
        }
        // Always instantiates the Boss1 prefab from Resources at x=-16; bossName passed to Init
        // selects the configuration.
        Boss boss = Instantiate<Boss>(Resources.Load<Boss>("Monster/Boss/Boss1"), new Vector3(-16, 0, 0), Quaternion.identity);
        Boss = boss;
        boss.Init(bossName);
    }

    /// <summary>
    /// 加载boss的音频
    /// </summary>
    /// <param name="bossName"></param>
    private void LoadBossAudioClip(string bossName)
    {
        isLoadBossClipFinish = false;
        isLoadBossClipFinish = true;
    }

    /// <summary>
    /// Only checks affordability and plays the matching sound; the caller deducts the price.
    /// </summary>
    private bool IsUpgrade(int num)
    {
        if (forceGiven >= num)
        {
            SoundManager.instance.Play("skill_lvUp");
            
            return true;
        }
        
        SoundManager.instance.Play("skill_lvUpCancel");
        
        return false;
    }

    /// <summary>
    /// Every upgrade follows the same order: check the price, pay it, raise the price by 5 (35,
    /// then 40), refresh the label, apply the effect.
    /// </summary>
    public void OnUpgradeEnergyClick()
    {
        if (!IsUpgrade(energyConsume))
        {
            return;
        }
        AddForceGiven(-energyConsume);

        energyConsume += 5;
        upgradeEnergy.text = Multilingual.GetLanguage("Pve_Shield") + ":" + energyConsume;

        EnergyWall.Instance.AddHp();
    }

    public void OnUpgradeHpClick()
    {
        if (!IsUpgrade(hpConsume))
        {
            return;
        }
        AddForceGiven(-hpConsume);

        hpConsume += 5;
        upgradeHp.text = Multilingual.GetLanguage("Pve_RecoverHp") + ":" + hpConsume;
        // Every player's shootBehaviour is cast to PvePlayerShoot.
        for (int i = 0; i < SinglePlayerMove.players.Length; i++)
        {
            ((PvePlayerShoot)SinglePlayerMove.players[i].shootBehaviour).AddHp();
        }
    }

    public void OnUpgradeDamageClick()
    {
        if (!IsUpgrade(damageConsume))
        {
            return;
        }
        AddForceGiven(-damageConsume);

        damageConsume += 5;
        upgradeDamage.text = Multilingual.GetLanguage("Pve_AddDamage") + ":" + damageConsume;
        for (int i = 0; i < SinglePlayerMove.players.Length; i++)
        {
            ((PvePlayerShoot)SinglePlayerMove.players[i].shootBehaviour).AddDamage();
        }

    }

    public void OnUpgradeFireSpeedClick()
    {
        if (!IsUpgrade(fireSpeedConsume))
        {
            return;
        }
        AddForceGiven(-fireSpeedConsume);

        fireSpeedConsume += 5;
        upgradeFireSpeed.text = Multilingual.GetLanguage("Pve_AddAtkSpd") + ":" + fireSpeedConsume;
        for (int i = 0; i < SinglePlayerMove.players.Length; i++)
        {
            ((PvePlayerShoot)SinglePlayerMove.players[i].shootBehaviour).AddFireSpeed();
        }

    }

    /// <summary>
    /// Registering the bullet lets Update drive it and TimeStillness clear it.
    /// </summary>
    public EnemyBullet GenEnemyBullet(string bullet, Vector3 pos, Quaternion qua)
    {
        EnemyBullet Bullet = GenericityPool<EnemyBullet>.GetGameObject("BattleGround", "Enemy", bullet, pos, qua);
        enemyBulletGroup.Add(Bullet);
        return Bullet;
    }

    /// <summary>
    /// Guarded by isEnd so the result screen and settlement post happen once.
    /// </summary>
    public void End()
    {
        if (isEnd == true)
        {
            return;
        }
        isEnd = true;
        gameEndTime = Time.time;
        resultPanel.SetActive(true);

        // Sums current and maximum HP over all players for the result and settlement.
        int currentHp = 0, hp = 0;
        foreach (SinglePlayerMove i in SinglePlayerMove.players)
        {
            currentHp += (int)i.shootBehaviour.currnetHp;
            hp += (int)i.shootBehaviour.hp;
        }

        float hitRate = 0;
        // A hit rate of 0 is kept when no shots were fired, avoiding a division by zero.
        if (SinglePlayerMove.playerFireNum != 0)
        {
            hitRate = (float)SinglePlayerMove.playerHitNum / (float)SinglePlayerMove.playerFireNum;
        }

        resultText[0].text = Multilingual.GetLanguage("Pve_Survival") + "：" + roundNum;
        resultText[1].text = Multilingual.GetLanguage("Pve_KillMonster") + "：" + StrikeRecord[0];
        resultText[2].text = Multilingual.GetLanguage("Pve_KillBoss") + "：" + StrikeRecord[1];


        // A gold preview is shown until the server's GOLDCOIN reward replaces it. Example: combo
        // 10, HP 50, wall HP 20 give 30 + 90 + 40 = 160.
        resultText[3].text = Multilingual.GetLanguage("Pve_RewardGold") + "：" + (SinglePlayerMove.playerMaxDoubleHit * 3 + currentHp * 1.8f + EnergyWall.Instance.currnetHp * 2);
        // Renown shows 0 until a FAME reward arrives.
        resultText[4].text = Multilingual.GetLanguage("Pve_GetRenown") + "：" + 0;

        Debug.Log(hitRate);

        PveSettlement settlement = GetPveSettlement(currentHp, hp, hitRate);
        Debug.Log(settlement.roundNum);

        Static.Achieve.Statistic.Add(SHeroType.Summary, GetId(), 1);
        StartCoroutine(SendSettlement(JsonUtility.ToJson(settlement), Define.LevelState._SETTLEMENT,(int)GetId()));
    }

    /// <summary>
    /// The id string is parsed as an int and cast to Statistics.Type; it is also the level id sent
    /// to the server.
    /// </summary>
    private Statistics.Type GetId()
    {
        string id = "0";
        switch (pveMode)
        {
            case PveMode.Mission:
                id = GetMissionID();
                break;
            case PveMode.Endless:
                id = GetEndlessID();
                break;
        }
        return (Statistics.Type)int.Parse(id);
        
    }

    /// <summary>
    /// Difficulty prefix, then a two-digit chapter, then a two-digit mission. Example: harder 1,
    /// chapter 3, mission 7 give "200307". A mission of 100 or more is left out, and an unlisted
    /// difficulty adds no prefix.
    /// </summary>
    private string GetMissionID()
    {
        string id = string.Empty;
        switch (HeroListInfo.Instance.pveModelInfo.harder)
        {
            case 0:
                id += "10";
                break;
            case 1:
                id += "20";
                break;
            case 2:
                id += "30";
                break;
            case 3:
                id += "40";
                break;
           
        }
        id += HeroListInfo.Instance.pveModelInfo.chapter.ToString("00");
        if(HeroListInfo.Instance.pveModelInfo.mission < 100)
        {
            id += HeroListInfo.Instance.pveModelInfo.mission.ToString("00");
        }
        

        return id;
    }

    /// <summary>
    /// Endless ids depend only on difficulty; an unknown difficulty logs an error and falls back to
    /// 100000.
    /// </summary>
    private string GetEndlessID()
    {
        
        switch (HeroListInfo.Instance.pveModelInfo.harder)
        {
            case 0:
                return "100000";
                
            case 1:
                return "200000";
                
            case 2:
                return "300000";
                
            default:
                Debug.LogError(HeroListInfo.Instance.pveModelInfo.harder + "   难度信息错误");
                break;
        }
        return "100000";
    }

    /// <summary>
    /// Copies the wall and player HP, best combo, rounds, kill counts and times. Difficulty is
    /// stored one-based, and hitRate as a truncated percentage. Example: 0.756 becomes 75.
    /// </summary>
    private PveSettlement GetPveSettlement(int currentHp, int hp, float hitRate)
    {
        PveSettlement settlement = new PveSettlement();
        settlement.currentEnergy = (int)EnergyWall.Instance.currnetHp;
        settlement.energy = (int)EnergyWall.Instance.hp;

        settlement.currentHp = currentHp;
        settlement.hp = hp;
        settlement.playerMaxDoubleHit = SinglePlayerMove.playerMaxDoubleHit;
        settlement.roundNum = roundNum;
        settlement.StrikeRecord = StrikeRecord.ToArray();
        settlement.difficulty = difficulty + 1;
        Debug.Log(JsonUtility.ToJson(settlement));
        settlement.hitRate = (int)(hitRate * 100);
        Debug.Log(settlement.hitRate);
        settlement.chapter = HeroListInfo.Instance.pveModelInfo.chapter;
        settlement.mission = HeroListInfo.Instance.pveModelInfo.mission;
        settlement.gameStartTime = gameStartTime;
        settlement.gameEndTime = gameEndTime;

        return settlement;
    }

    /// <summary>
    /// Re-entering needs an ENTER_LEVEL check with the server before the Pve scene reloads.
    /// </summary>
    public void ReStart()
    {
        StartCoroutine(ChangeScene("Pve", Define.LevelState.ENTER_LEVEL));
    }

    bool isBtnDown;
    /// <summary>
    /// Loads the menu scene directly, without waiting for the settlement post.
    /// </summary>
    public void BackToUI()
    {
        Debug.LogError(isBtnDown);
        
        SceneManager.LoadScene("New Scene");
    }

    bool isSettlement;
    /// <summary>
    /// isBtnDown is never reset, so only the first call in this scene does anything. Any state
    /// other than UP_LEVEL is checked with the server first. On success the scene loads once
    /// isSettlement is set; with too little energy a toast is shown.
    /// </summary>
    IEnumerator ChangeScene(string sceneName, Define.LevelState state)
    {
        if (isBtnDown)
        {
            yield break;
        }
        isBtnDown = true;

        Debug.LogError(state);
        if (state != Define.LevelState.UP_LEVEL)
        {
            // Yielding the IEnumerator runs SendMessage as a nested coroutine and resumes after it
            // finishes.
            yield return SendMessage(state, (int)GetId(), () =>
            {
                Debug.Log("dadadadadada");
                StartCoroutine(ChangeScene(sceneName));

            }, () =>
            {
                Toust.Pull(Multilingual.GetLanguage("Pve_NoEnergy"), 1, .5f, 1);
            });
        }

    }

    /// <summary>
    /// Holds the scene change until SendSettlement has set isSettlement.
    /// </summary>
    IEnumerator ChangeScene(string sceneName)
    {
        while (!isSettlement)
        {
            yield return null;
        }
        SceneManager.LoadScene(sceneName);
    }
    /// <summary>
    /// Wraps the settlement JSON in a LevelControl, serializes it with DataZip into a Request, and
    /// posts it as the form field PVE. On a network error it logs, returns to the menu scene and
    /// leaves isSettlement false. Otherwise it applies the rewards on a success code and then sets
    /// isSettlement.
    /// </summary>
    IEnumerator SendSettlement(string Json, Define.LevelState State ,int id)
    {
        isSettlement = false;
        WWWForm form = new WWWForm();

        Define.LevelControl control = new Define.LevelControl();

        control.Value = Json;
        control.State = State;
        control.OnlyCode = Static.Player.OnlyCode;
        control.ID = id;

        Define.Request request = new Define.Request();

        request.bys = Define.DataZip.Serialize(control);

        form.AddField("PVE", JsonUtility.ToJson(request));

        WWW w = new WWW(UploadData.Server, form);
        yield return w;

        if (string.IsNullOrEmpty(w.error) == false)
        {

            Debug.LogError(w.error);
            SceneManager.LoadScene("New Scene");
            yield break;
        }

        Define.Response response = Define.DataZip.DeSerialize<Define.Response>(w.bytes);

        if (response.Code == Define.ResponseCode.PVE_SETTLEMENT_SUCCESS)
        {
            Define.RewardList list = Define.DataZip.DeSerialize<Define.RewardList>(response.bys);

            // A null title list is replaced with a new one so Insert works; it is written back to
            // the player afterwards.
            List<int> unlockTitle = Static.Player.Unlocked_Title;
            if (unlockTitle == null)
            {
                unlockTitle = new List<int>();

            }

            Dictionary<string, Define.RoleInfo> ownInfo = Static.Player.Own;

            foreach (NewBean.Prop prop in list.list)
            {
                if (prop.Kind == Define.PropKind.TITLE)
                {
                    Debug.LogError(prop.ID);
                    // New titles are inserted at the front of the unlocked list.
                    unlockTitle.Insert(0, int.Parse(prop.ID));
                }
                else if (prop.Kind == Define.PropKind.WEAPON)
                {
                    Define.Weapon weaponInfo = (Define.Weapon)prop.Value;

                    Dictionary<long, Define.Weapon> info = ownInfo[weaponInfo.Hero.ToString()].WeaponInfo;

                    Debug.Log(info.ContainsKey(weaponInfo.Key) + "    " + weaponInfo.Key);
                    // A weapon is added to its hero's WeaponInfo only if that key is not already
                    // owned.
                    if (!info.ContainsKey(weaponInfo.Key))
                    {

                        info.Add(weaponInfo.Key, weaponInfo);
                    }
                }
                else if (prop.Kind == Define.PropKind.FAME)
                {
                    resultText[4].text = Multilingual.GetLanguage("Pve_GetRenown") + "：" + prop.Num;

                    // Fame is shown and added to the player's Honor; gold only replaces the
                    // displayed preview.
                    Static.Player.Honor += prop.Num;
                }
                else if (prop.Kind == Define.PropKind.GOLDCOIN)
                {
                    resultText[3].text = Multilingual.GetLanguage("Pve_RewardGold") + "：" + prop.Num;
                }

            }

            Static.Player.Unlocked_Title = unlockTitle;
            Static.Player.Own = ownInfo;

            pveRewardPanel.gameObject.SetActive(true);
            pveRewardPanel.setcontent(list.list);
        }

        // Set after any response that is not a network error, releasing a waiting ChangeScene.
        isSettlement = true;
    }

    public class LevelControl
    {
        public string OnlyCode;
        public int LevelID;

        public LevelState State;

        public string Value;
    }

    public enum LevelState
    {
        ENTER_LEVEL,
        SETTLEMENT,
        UP_LEVEL
    }

    /// <summary>
    /// Posts the same request shape as SendSettlement with an empty Value. It calls success on
    /// PVE_SUCCESS_ENTER and noSuccess on PVE_LEVEL_NOT_ENOUGH_ENERGY; any other code calls
    /// neither.
    /// </summary>
    IEnumerator SendMessage(Define.LevelState State, int id ,Action success = null, Action noSuccess = null)
    {
        WWWForm form = new WWWForm();

        Define.LevelControl control = new Define.LevelControl();

        control.State = State;
        control.OnlyCode = Static.Player.OnlyCode;
        control.ID = id;
        control.Value = string.Empty;

        Define.Request request = new Define.Request();

        request.bys = Define.DataZip.Serialize(control);

        form.AddField("PVE", JsonUtility.ToJson(request));

        WWW w = new WWW(UploadData.Server, form);
        yield return w;

        Define.Response response = Define.DataZip.DeSerialize<Define.Response>(w.bytes);
        Debug.Log(response.Code);
        switch (response.Code)
        {
            case Define.ResponseCode.PVE_SUCCESS_ENTER:
                if(success != null)
                {
                    success();
                }
                break;
            case Define.ResponseCode.PVE_LEVEL_NOT_ENOUGH_ENERGY:
                if (noSuccess != null)
                {
                    noSuccess();
                }
                break;
        }
    }


    /// <summary>
    /// One queued enemy kind for a round: the kind name, how many are still to spawn, and the round
    /// passed to the enemy's OnStart. It is a value type, so edits need to be written back to the
    /// list.
    /// </summary>
    public struct EnemyInfo
    {
        public string enemyKind;
        public int number;
        public int roundNum;
    }
}
