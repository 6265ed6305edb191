/*
 * Drives one hero's shooting side in a two-sided battle. Init loads stats, talents, skins and
 * pooled bullets, and OnStart wires up scene parts and the health bar. After that, the aim slider,
 * animator events and subclass overrides move the hero through aim, fire, reload, hit, daze and
 * death. Aim values centre on 50: values below 50 aim up, values above aim down, and GetFireAngle
 * turns them into a z rotation. Ammo is read from the server's battle info while
 * GameController.connected is set, otherwise from a local count, and a capacity of 0 means firing
 * never spends ammo or reloads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using Random = UnityEngine.Random;
using UnityEngine.UI;

public abstract class ShootBehaviour : MonoBehaviour, Health {

	/// <summary>
	/// Slider stage, 0 to 2. SetSliderValue only lets it step 0 to 1 to 2, while InIdle, Hit, Close
	/// and InDaze drop it back to 0.
	/// </summary>
	public int slider {
		get ;
		protected set;
	}
	protected PlayerState currentPlayerState;
	[HideInInspector]
	public Animator animator;
    public int batter;
	public Transform firePoint;
	[HideInInspector]
	public Vector3 FirePoint;
	[HideInInspector]
	public Vector3 FireAngle;
	public float aimSpeed = 0;//瞄准速度
	public GameObject aimLine;//子弹瞄准方向线
	public Transform aimParent;

	[HideInInspector]
	public float? fireAngle;//瞄准方向开枪的角度值
	public float aimValue = 0; //瞄准弧度值，表示以time.deltatime为基准的角度偏移量	
	public DateTime LastSlidePost;
	public bool isFire;

	public Slider aimSlider;
	protected Image handleRectImage;
	public float currentSliderValue;
	public float currentNormal;

	public float hp {get;set;}
	public float currnetHp {get;set;}
	[HideInInspector]
	public float damage;
	[HideInInspector]
	public int bulletCapacity;
	public int currentBulletNum_;
	/// <summary>
	/// Reads and writes are asymmetric: while connected, the getter returns the server's bullet
	/// count and clears any reload effect once that count is nonzero, but the setter only ever
	/// writes the local field.
	/// </summary>
	public int currentBulletNum{
		get{
			if(GameController.connected){
				if(operation.battleInfo.Current.Bullet!=0)RemoveReloadEffect();
				return operation.battleInfo.Current.Bullet;
			}else{
				return currentBulletNum_;
			}
		}set{
			currentBulletNum_ = value;
		}
		
	}
    protected float fireUpAngleOffect;
    protected float fireDownAngleOffect;
	public bool isEnable;
	[HideInInspector]
	public bool isShoot;// 一个完整的开枪动作只发生一颗子弹
	[HideInInspector]
	public bool isDie;
	[HideInInspector]
	public bool isHit;
	[HideInInspector]
	public bool isHead;
	[HideInInspector]
    public bool isReload;
	
	private bool isDaze;
	//中弹、无子弹重装、不可瞄准重装，死亡，无开枪动作下播放开枪动作4中情况下不可切换角色
	public bool isExChangeEnable{
		get{return exChangeEnable==0;}
	}
	[HideInInspector]
	private int exChangeEnable; //0代表可切换
	[HideInInspector]
	public int silentList;
	public float changeHeroTime;

    public UiDisplay uiDisplay;
	protected HaemalStrand haemalStrand;
	protected Effect reloadEffect;

	public MoveBehaviour Eps;//敌人
	public Dialog DLG;
	public Operation operation;
	public IHeroType hero;
	public HeroSkin heroSkin;
	public HeroSkill heroSkill;
	public HeroCharacter heroCharacter;
    public IBulletType bulletProperty;
    public Bullet bullet;
    public BulletSkin bulletSkin;
	protected AimAction aimAction;

	protected BoxCollider[] colliders;

	public Transform hpPos;
	[HideInInspector]
	public Transform skillPos;
	[HideInInspector]
	public Transform headSpine;
	[HideInInspector]
	public Transform bodySpine;
	public MoveBehaviour moveBehaviour;
	[HideInInspector]
	public float playerNormal;
	protected float playerHeight;
	public TowerInfo tower;

	public List<TalentBase> talentList;
	public PlayerProperty playerProperty;
	public ExtraAttributes extraAttributes;
	protected UiController uiController;
	public DateTime LastForceShoot;
	public float lastpost;
	public bool fireEnd;
	public bool isFireEnd = true;
	public bool isAim = true;
	public float sliderDownValue = -1; //滑动条按下的值

	[NonSerialized]
	[HideInInspector]
	public bool canNotAim = true;//不能响应Slider的修改
	[HideInInspector]
	public bool canNotTakeDamage = true;//不能接受伤害
	[HideInInspector]
	public bool canNotHit = true;//不能中弹
	protected AimType aimType = AimType.Manual;

	//添加到受击者的buff
	public class BSTrigger
	{
		public int headshot;// 中爆头
		public int miss;// 中弹后涉及芝麻
		public float missCD = 0;// CD时间
		public int hitground;// 落地后
		public float groudCD = 0;// CD时间
		public int backkill;// 被背刺
	}
	public BSTrigger BST = new BSTrigger();//被指派的对象

	// 角色的对话写在这
	public class DialogCase
	{
		public int EnemyMiss;// 敌人错过了

		public int HeadShot;// 爆头
	}

	public DialogCase DLC = new DialogCase();

	private List<TalentBase> outOfTalentList = new List<TalentBase>();    //天赋结束放在这个链表里。

	private Vector3 lastHpPos = Vector3.zero;

	public abstract void GetAimSliderValue (float value);
	public abstract void OnSliderDown ();
	public abstract void OnSliderUp ();
	public abstract void OnTakeDamage(float damage,bool ishit,bool ishead,bool igonre);
	/// <summary>
	/// Routes damage through the hero type, which decides how hit, headshot and bullet flags apply;
	/// the subclass's OnTakeDamage is a separate entry point.
	/// </summary>
	public void TakeDamage(float damage,bool ishit = false,bool ishead = false,bool isBullet = false){
		hero.TakeDamage(this,damage,ishit,ishead,isBullet);
	}
	public virtual void TakeDamageFromDeBuff(float damage,int numberoftimes){
		// 掉血
		StartCoroutine(HpGradient(damage,numberoftimes));
	}
	/// <summary>
	/// Spreads damage evenly over numberoftimes ticks spaced 1/numberoftimes seconds apart, so the
	/// total lands within about a second; e.g. 30 damage over 3 ticks takes 10 every third of a
	/// second. With 0 ticks the loop never runs and nothing is taken.
	/// </summary>
	protected virtual IEnumerator HpGradient(float damage,float numberoftimes){
		// 平均伤害值
		float temp = damage / numberoftimes;
		float interval = 1 / numberoftimes;
		for(int i = 0;i < numberoftimes;i++){
			// 伤害
			currnetHp -= temp;
			haemalStrand.ReduceHaemal(currnetHp,hp);
            UiController.Instance.DisplayDataShow(operation.isLeft, headSpine.position, "-"+temp, 0.6f);
			if(currnetHp<=0){
				// A death from a burn or bleed ends the hero as a hit's does (PlayerShoot.OnTakeDamage),
				// once: a hero already dead is not counted again.
				if(!isDie){
					Die ();
					moveBehaviour.ExChangeHeroByDie();
				}
				yield break;
			}
			yield return new WaitForSeconds(interval);
		}
	}
	/// <summary>
	/// Plain damage with no hit animation; Die ignores repeat calls, so falling further below zero
	/// is harmless.
	/// </summary>
	public virtual void TakeDamage(float damage){
		currnetHp -= damage;
		haemalStrand.ReduceHaemal(currnetHp,hp);
		if(currnetHp<=0){
			Die();
		}
	}
	// 生成英雄的预处理
	protected virtual void OnStart () {
		isEnable = true;
		// The enemy is whichever of the two players is not this hero's own MoveBehaviour; if no
		// right player exists yet, Eps stays unset.
		if(GameController.Instance.rightPlayer!=null){
			if(GameController.Instance.leftPlayer != this.moveBehaviour)Eps = GameController.Instance.leftPlayer;
			else Eps = GameController.Instance.rightPlayer;
		}
		hpPos = transform.Find("Hp").transform;
		skillPos = transform.Find("Skill").transform;
		colliders = GetComponentsInChildren<BoxCollider>(); 
		// With AimAction.NoAction the whole aim rig (the aim line's grandparent) is unhidden and
		// aimParent is rotated directly by Aim; otherwise only the line's parent is shown.
		if(aimAction == AimAction.NoAction){
			aimLine.transform.parent.parent.localScale = Vector3.one;
			aimParent = GetComponentInChildren<AimParent>().transform;
		}
		else aimLine.transform.parent.localScale = Vector3.one;
		firePoint = GetComponentInChildren<FirePoint>().transform;
		firePoint.transform.localPosition = hero.GetHero().FirePoint;
		aimLine.SetActive(false);
		headSpine = GetComponentInChildren<HeadSpine>().transform; 
		bodySpine = GetComponentInChildren<BodySpine>().transform; 
		// Each step of aim value away from 50 is worth UpAngle/50 or DownAngle/50 degrees, so an
		// aim value of 0 or 100 reaches the full up or down angle.
		fireUpAngleOffect = playerProperty.UpAngle/50;
		fireDownAngleOffect =  playerProperty.DownAngle/50;
		DLG = gameObject.AddComponent<Dialog>();
		DLG.heroType = hero;

		// Relies on haemalStrand, hp and currnetHp having been set by Init, so OnStart must run
		// after Init.
		uiDisplay = Instantiate<UiDisplay>(Resources.Load<UiDisplay>("UiDisplay"),UiController.Instance.HpParent);
		uiDisplay.Init(this);
		haemalStrand.Init(operation.isLeft, hero.GetHero().HeroType, currnetHp,hp,true);
		tower = operation.isLeft? TowerManager.Instance.LeftTower : TowerManager.Instance.RightTower;
	}
	public void SetAimSlider(){
		if(aimSlider==null)return;
		handleRectImage = aimSlider.handleRect.GetComponent<Image>();
		// Clears old listeners first so that Reset calling this again does not register
		// GetAimSliderValue twice.
		aimSlider.onValueChanged.RemoveAllListeners();
		aimSlider.onValueChanged.AddListener(GetAimSliderValue);
		aimSlider.GetComponent<RepeatButton>().AddDownListen(OnSliderDown,true,true);
		aimSlider.GetComponent<RepeatButton>().AddExitListen(OnSliderUp,true);
	}
	public void RemoveReloadEffect(){
		if(reloadEffect){
			reloadEffect.Destroy();
			reloadEffect = null;
		}
	}

	protected virtual void FixedUpdate(){
		// The floating health bar is only moved when the hp anchor has shifted more than 0.08
		// vertically since the last move, which avoids updating it every physics step.
		if(Mathf.Abs(hpPos.position.y - lastHpPos.y)>0.08){
			lastHpPos = hpPos.position;
			uiDisplay.SetHaemalPosition(hpPos.position);
		}
		// While reloading with move set to 1, shows one looping reload effect over the skill
		// anchor; the null check prevents stacking a new one each step.
		if(moveBehaviour.operation.move == 1 && isReload && reloadEffect==null){
			animator.SetTrigger("Idle");
			reloadEffect = GenericityPool<Effect>.GetGameObject("BattleGround","Common","Skill_Reloading",skillPos.position+new Vector3(0f,0.4f,1f),Quaternion.identity);
			reloadEffect.PlayAndDontDestroy(skillPos);
		}
	}
	protected virtual void Update () {
		if(heroCharacter!=null){
			heroCharacter.ApplyCharacter();
		}
		if(heroSkill!=null){
			heroSkill.ApplySkill();
		}
	}
	public bool IsAnimatorAimming(){
		if(animator==null)return false;
		return animator.GetCurrentAnimatorStateInfo(0).IsName( "AimBlend Tree 0");
	}
	// 是否是在移动状态
	public bool IsMoving(){
		// Only the left side can report moving, based on its tower's move state.
		return operation.isLeft && operation.battleInfo.tower.State==SMoveState.Move;
	}
	public bool IsAwayFromScreen(){
		// True when no key or mouse button is held at all.
		return !Input.anyKey;
	}
	public bool IsAwayFromMoveButton(){
		return operation.isLeft && !uiController.leftMoveButton.isButtonDown;
	}

	//初始化

	//初始化角色角色类型及持续时间，名称
	public virtual void Init(Transform parent,IHeroType hero,Operation operation,int Index,params Talent [] talents){
		// Order matters here. extraAttributes must exist before LoadPlayerProperty writes
		// reloadSpeed into it. aimLine must be found before LoadPlayerProperty scales it. GetHero
		// must fill bulletSkin before Preload uses it. hp must be loaded before InitHp copies it.
		this.operation = operation;
		transform.parent = parent;
		transform.localPosition =  new Vector3(0,8.8f,0);
		transform.localEulerAngles = new Vector3(0,-90f,0);
		transform.localScale = Vector3.one;
		uiController = UiController.Instance;
		// Sign of the world x position: +1 or -1 (0 exactly at x = 0). It mirrors aim angles and
		// effect offsets for the two sides.
		playerNormal =  Mathf.Sign(transform.position.x);
		moveBehaviour = parent.GetComponent<MoveBehaviour>();
		aimLine = GetComponentInChildren<AimLine>().gameObject;
		AddTalent(talents);
		extraAttributes = new ExtraAttributes();
		LoadPlayerProperty(hero,Index);
		GetHero(hero);
		aimValue = 50;
		animator = GetComponent<Animator>();
        ExecuteTalent(TalentType.Initialize);
        Preload();
		InitHp(operation.isLeft);
		currentBulletNum = bulletCapacity;
		haemalStrand = operation.isLeft? uiController.LeftHp : uiController.RightHp;
		exChangeEnable = 0;
		silentList = 0;
		Destroy(GetComponent<NullFunc>());
	}
	protected virtual void InitHp (bool isleft){
		currnetHp = hp;
	}
	//子弹预处理
    private void Preload(){
		// Fills the pools up front: PreloadNum bullets and fire effects, plus one of each impact
		// effect. An impact prefab that is shared (tower same as screen, head same as body) is
		// only pooled once.
		string heroType = hero.GetHero().HeroType.ToString();
        for (int i = 0; i < hero.GetHero().PreloadNum; i++)
        {
			if(bulletSkin.FireEffect!=null){
            	GenericityPool<Effect>.SaveGameObject(GenericityPool<Effect>.Instantiate("BattleGround",heroType,bulletSkin.FireEffect,Vector3.zero,Quaternion.identity));
			}
            GenericityPool<Bullet>.SaveGameObject(GenericityPool<Bullet>.Instantiate("BattleGround",heroType,bulletSkin.BulletSKIN,Vector3.zero,Quaternion.identity));
        }
        GenericityPool<Effect>.SaveGameObject(GenericityPool<Effect>.Instantiate("BattleGround",heroType,bulletSkin.ScreenHit,Vector3.zero,Quaternion.identity));
        if (bulletSkin.ScreenHit != bulletSkin.TowerHit)
        {
            GenericityPool<Effect>.SaveGameObject(GenericityPool<Effect>.Instantiate("BattleGround",heroType,bulletSkin.TowerHit,Vector3.zero,Quaternion.identity));
        }
        GenericityPool<Effect>.SaveGameObject(GenericityPool<Effect>.Instantiate("BattleGround",heroType,bulletSkin.BodyHit,Vector3.zero,Quaternion.identity));
        if (bulletSkin.BodyHit != bulletSkin.HeadHit)
        {
            GenericityPool<Effect>.SaveGameObject(GenericityPool<Effect>.Instantiate("BattleGround",heroType,bulletSkin.HeadHit,Vector3.zero,Quaternion.identity));
        }
        GenericityPool<Effect>.SaveGameObject(GenericityPool<Effect>.Instantiate("BattleGround",heroType,bulletSkin.BulletHit,Vector3.zero,Quaternion.identity));
    }
	private void GetHero(IHeroType hero){
		this.hero = hero;
		hero.AddComponent(gameObject);
		heroSkin = hero.GetHeroSkin(this);
		heroCharacter = hero.GetHeroCharacter(this);
        heroSkill = heroSkin.GetHeroSkill();
        bulletProperty = hero.GetBulletProperty();
        bullet = bulletProperty.GetBullet();
        bulletSkin = bulletProperty.GetBulletSkin();
		aimAction = hero.aimAction;
		aimSpeed = hero.GetHero().AimSpeed;
	}
	// 加载人物状态数据
	private void LoadPlayerProperty(IHeroType hero, int index){
		playerProperty = new PlayerProperty();
		Singleton<JsonDateManager>.Instance.GetInfo<PlayerProperty>(ref playerProperty,Singleton<JsonDateManager>.Instance.HeroInfo,"RoleName",hero.GetHero().HeroType.ToString());
		hero.SetHeroProperty(playerProperty);
		Hero temp = hero.GetHero();
        hp = temp.Hp;
		extraAttributes.reloadSpeed = temp.ReloadTime;
		// When connected, capacity comes from the server's hero list at this index; otherwise from
		// the hero data. A value of -1 becomes 0, which the ammo code treats as never needing
		// bullets.
		bulletCapacity = GameController.connected? (int)(operation.isLeft?Static.Battle.LeftInfo.herolist[index].MaxBullet.GetValue():Static.Battle.RightInfo.herolist[index].MaxBullet.GetValue()):temp.BulletCapacity;
		if (bulletCapacity == -1) bulletCapacity = 0;
		aimLine.transform.localScale = new Vector3(playerProperty.AimLineX,playerProperty.AimLineY,1);
	}
	/// <summary>
	/// Reloads stats and hero parts only for the key "HeroInfo"; any other key does nothing.
	/// </summary>
	public void Init(string str,int index){
		if(str == "HeroInfo"){
			LoadPlayerProperty(hero,index);
			GetHero(hero);
		}
	}
	/// <summary>
	/// Replaces any previous talent list, and skips entries with a null ID.
	/// </summary>
	public void AddTalent(params Talent [] talents){
		talentList = new List<TalentBase>();
		for(int i = 0; i < talents.Length;i++){
			if(talents[i].ID!=null)talentList.Add(Singleton<TalentManager>.Instance.AddTalent(this,talents[i]));
		}
	}

    /// <summary>
    /// Runs each talent of this type whose CanNotUseTalent returns true, and records it so
    /// ExecuteTalentAgain can repeat it. A talent run several times is recorded several times.
    /// </summary>
    public void ExecuteTalent(TalentType type)
    {
        foreach (TalentBase talent in talentList)
        {
            if (talent.talentType == type && talent.CanNotUseTalent()) 
			{
				talent.ExecuteTalent();
			    outOfTalentList.Add(talent);
			}
        }
    }
    /// <summary>
    /// Repeats only recorded talents of this type, but then clears the whole record, including
    /// talents of other types.
    /// </summary>
    protected void ExecuteTalentAgain(TalentType type)
    {
        if (outOfTalentList.Count <= 0)
        {
            return;
        }

        foreach (TalentBase talent in outOfTalentList)
        {
            if (talent.talentType == type)
            {
                talent.ExecuteTalentAgain();
            }
        }

        outOfTalentList.Clear();
    }

	/// <summary>
	/// Uses the same selection rule as ExecuteTalent but clears the talents instead of running
	/// them.
	/// </summary>
	protected void ResetTalent(TalentType type){
		foreach (TalentBase talent in talentList)
		{
			if (talent.talentType == type && talent.CanNotUseTalent()) 
			{
				talent.Clear();
			}
		}
	}

	/// <summary>
	/// Nesting counter: each blocker adds one. RemoveForbidChangerHero never takes it below 0, so
	/// an extra remove is ignored.
	/// </summary>
	public void ForbidChangerHero () {
		exChangeEnable++;
	}

	public void RemoveForbidChangerHero () {
		if (exChangeEnable == 0) {
			return;
		}
		exChangeEnable--;
	}

	/// <summary>
	/// Silence is also a counter; IsTriggerSkill refuses skills while it is above 0.
	/// </summary>
	public void AddSilent () {
		silentList++;
	}

	public void RemoveSilent () {
		if (silentList == 0) {
			return;
		}
		silentList--;
	}


	public void OnHeroSkillBtnClick () {
		heroSkill.OnButtonClick();
	}
	public bool IsTriggerSkill(){
		bool temp = false;
		// When connected, the right side skips the local cooldown check and only the left side's
		// skill button cooldown counts.
		if(GameController.connected)temp = operation.isLeft?!moveBehaviour.skillButton.cDActive : true;
		else temp = !moveBehaviour.skillButton.cDActive;
		return heroSkill!=null && heroSkill.IsTriggerSkill() && silentList==0 && temp;
	}
	/// <summary>
	/// Healing is capped at max hp; e.g. 90 of 100 plus 25 gives 100.
	/// </summary>
	public void AddHp(float hp){
		currnetHp+=hp;
		if(currnetHp>this.hp){
			currnetHp = this.hp;
		}
        haemalStrand.SetHeamal(currnetHp, this.hp);
	}
	/// <summary>
	/// Puts the hero on the bench when switched out. Slider, panel, skill and character are
	/// stopped, and the object is hidden. currentPlayerState is left as Idle, which Reset later
	/// hands back to moveBehaviour.
	/// </summary>
	public virtual void Close(){
		ResetSliderData();
		operation.move_ = 0;
		slider = 0;
		if(uiDisplay!=null){
			uiDisplay.gameObject.SetActive(false);
		}
		if(moveBehaviour.playerOperationPanel)moveBehaviour.playerOperationPanel.Break();//没有面板但是挂了操作板
		animator.enabled = false;
		this.enabled = false;
		isEnable = this.enabled;
		currentPlayerState = moveBehaviour.GetPlayerState();
        heroSkill.Pause();
		if(heroCharacter!=null){
			heroCharacter.BreakCharacter();
		}
		isReload = false;
		isHit = false;
		aimLine.SetActive(false);
		gameObject.SetActive(false);
		currentPlayerState = PlayerState.Idle;
	}
    /// <summary>
    /// Brings a benched hero back. It re-enables components, reattaches slider listeners, refreshes
    /// the health bar and skill icon, and starts a reload if the gun was left empty with a nonzero
    /// capacity.
    /// </summary>
    public virtual void Reset() {
		enabled = true;
		isEnable = this.enabled;
		animator.enabled = true;
		if (uiDisplay != null) {
			uiDisplay.gameObject.SetActive(true);
			SetAimSlider();
		}        
		SetSliderValue(0);
		heroSkill.ReStart();
		moveBehaviour.StateChange(currentPlayerState);
		moveBehaviour.ReStart(this);
		haemalStrand.SetHeamal(currnetHp,hp);
		haemalStrand.ChangeIcon(hero.GetHero().HeroType);
		gameObject.SetActive(true);
		isHit = false;//中弹取消
		if(currentBulletNum<=0 && bulletCapacity>0){
			PrepareReload();
		}
		if (operation.isLeft) {
			UiController.Instance.LeftSkillBtn.SetSkillIcon (hero.GetHero().HeroType.ToString ());
		} else {
			if (UiController.Instance.RightSkillBtn != null) UiController.Instance.RightSkillBtn.SetSkillIcon (hero.GetHero().HeroType.ToString ());
		}
    }
	/// <summary>
	/// Runs once per life, because isDie blocks repeats until ReStart or Resurgence clears it.
	/// Turning off every collider stops further hits.
	/// </summary>
	public virtual void Die(){
		if(isDie){
			return;
		}
		isDie = true;
		animator.SetBool("Die",true);
		SoundManager.instance.Play(heroSkin.DieSound);
		aimLine.gameObject.SetActive(false);
		skillPos.gameObject.SetActive(false);
		if(heroCharacter!=null){
			heroCharacter.BreakCharacter();
		}
		this.enabled = false;
		uiDisplay.gameObject.SetActive(false);
		moveBehaviour.audioSource.enabled = false;
		if(heroSkill!=null){
			heroSkill.BreakSkill();
		}
		for(int i =0;i < colliders.Length;i++){
			colliders[i].enabled = false;
		}
		if(Eps)Eps.shootBehaviour.DLG.KillDialog();
	}
	protected virtual void InIdle(){
		// Slider stages up to 2 return to 0 on idle. Aim goes back to the centre value 50, and
		// isShoot is cleared so the next fire action may launch a bullet.
		if(slider<=2){
			slider = 0;
		}
		aimValue = 50;
		isHit = false;
		isShoot = false;
		if(!isReload)isFireEnd = true;
		moveBehaviour.isHit = false;
	}



	//	瞄准状态下与滑动条交互
	public virtual void ResetSliderData(){
		if(aimSlider!=null){
			aimSlider.value = 50;
		}
		// -1 marks that the slider is not being held; 50 is the centred aim value.
		sliderDownValue = -1;
		currentNormal = 0;
		if(moveBehaviour.playerOperationPanel!=null)moveBehaviour.playerOperationPanel.Break();
	}
	// 是否允许进入瞄准状态
	public virtual bool CanNotAimEnter(){
		// Returns true when aiming may start: the last fire has ended, no hit is playing, shooting
		// is enabled and aiming has not been blocked by a hit.
		return isFireEnd && !isHit && moveBehaviour.shootBehaviourEnabled && isAim;
	}
	// 以弧度为单位，基本角度为50,实际角度为50 * fireAngleOffect;
	public virtual void Aim(){
		// The body runs only while canNotAim is true; the stored aim value is clamped to the
		// hero's limits before it drives the animator.
		if(canNotAim){
			aimValue = Mathf.Clamp(aimValue,playerProperty.MinAimValue,playerProperty.MaxAimValue);
			moveBehaviour.StateChange(PlayerState.Aim);
			if(!animator.GetBool("Collimation"))animator.SetBool("Collimation",true);
			animator.SetFloat("Aim",aimValue);
			if(moveBehaviour.canNotAimLineShow)aimLine.SetActive(true);
			if(aimAction == AimAction.NoAction){
				aimParent.eulerAngles = GetFireAngle(aimValue);
			}
		}
		
	}
	// 当 slider 没有指定参数时，强制性指定参数

	public virtual void SetSliderValue (int slider) {
		switch(slider){
			case 0:
			break;
			case 1:
				if(this.slider!=0)return;
			break;
			case 2:
				if(this.slider!=1)return;
			break;
			default:
			break;
		}
		this.slider = slider;
	}

	public virtual void Aim(float angle,bool isUp){
		// The angle is capped at the hero's up or down limit before conversion, so a larger drag
		// cannot aim past it.
		float tempAngle = isUp ? Mathf.Min(angle, playerProperty.UpAngle) : Mathf.Min(angle, playerProperty.DownAngle);
		aimValue = GetAimValue(tempAngle,isUp);
		aimValue = Mathf.Clamp(aimValue,playerProperty.MinAimValue,playerProperty.MaxAimValue);
		animator.SetFloat("Aim",aimValue);
		if(aimAction == AimAction.NoAction){
			aimParent.eulerAngles = GetFireAngle(aimValue);
		}
	}
	/// <summary>
	/// The playerNormal factors cancel, so up gives 50 - angle/UpAngleOffset and down gives 50 +
	/// angle/DownAngleOffset. E.g. UpAngle 40 gives offset 0.8, and a 20 degree up aim gives 50 -
	/// 25 = 25.
	/// </summary>
	protected float GetAimValue(float angle,bool isUp){
		angle *= isUp?-playerNormal:playerNormal;
		if(isUp) {
			return angle / fireUpAngleOffect / playerNormal + 50;
		}else{
			return angle / fireDownAngleOffect / playerNormal + 50;
		}
	}
	/// <summary>
	/// 根据瞄准方向播放瞄准动作,以弧度为单位，基本完励为0度，50,实际完成度为aimangle * fireAngleOffect;
	/// </summary>
	public Vector3 GetFireAngle(float aimValue){
		// Inverse of GetAimValue, mirrored by side: an aim value of 25 with offset 0.8 gives (25 -
		// 50) * 0.8 = -20 degrees, times playerNormal.
		if(aimValue<50){
			return new Vector3(0,0,(aimValue-50) * fireUpAngleOffect * playerNormal);
		}
		else if(aimValue>50){
			return new Vector3(0,0,(aimValue-50) * fireDownAngleOffect * playerNormal);
		}else{
			return Vector3.zero;
		}
	}
	//开枪
	protected virtual void Fire(){
		moveBehaviour.StateChange(PlayerState.Fire);
		hero.SetAimValue(this,aimValue);
		isFireEnd = false;
		animator.SetFloat("Shot",aimValue);
		ExecuteTalent(TalentType.Fire);
		animator.SetFloat("FireSpeed",extraAttributes.fireSpeed);
		animator.SetBool("Collimation",false);
		FireAngle = GetFireAngle(aimValue);
		FirePoint = firePoint.position;
		if(aimLine.activeSelf)aimLine.SetActive(false);
		moveBehaviour.canNotAimLineShow = true;

		playerHeight = transform.position.y;
	}
    //减去一个子弹数量
    public virtual void SetBulletNum(){
		// A capacity of 0 means unlimited ammo, so nothing is counted. When connected, the stored
		// count is divided by hero.fireNum.
		if(bulletCapacity!=0){
			currentBulletNum--;
			currentBulletNum /= GameController.connected?hero.fireNum:1;
			if(uiDisplay!=null){
				uiDisplay.SetBulletImage(currentBulletNum);
			}
		}
    }
    protected void ShootBullet(){
		// isShoot limits each fire action to one bullet until InIdle clears it. Resetting fireEnd
		// lets FireEnd run once for this shot.
		if(isShoot){
			return;
		}
		isShoot = true;
		fireEnd = false;
		SetBulletNum();
		SoundManager.instance.Play(bulletSkin.FireSound);
        CreateBullet();
    }

	public virtual void CreateBullet(){
		// Shifts the frozen muzzle point by how far the hero rose or fell since Fire, e.g. stored
		// y 2.0 and current y 2.5 add 0.5. It also flattens z to 0 before spawning.
		playerHeight = transform.position.y - playerHeight;
		FirePoint.z = 0;
		FirePoint.y += playerHeight;
		if(bulletSkin.FireEffect!=null){
			GenericityPool<Effect>.GetGameObject("BattleGround",bulletProperty.heroName,bulletSkin.FireEffect,FirePoint,operation.GetEffectEuler(FireAngle)).Play();
		}

		Singleton<BulletManager>.Instance.CreateBullet(bulletProperty.heroName, bulletSkin.BulletSKIN, FirePoint, operation.GetBulletEuler(FireAngle)).Fire(this);
		playerHeight = transform.position.y;
	}

	/// <summary>
	/// Runs once per shot. The hero returns to idle while bullets remain or ammo is unlimited;
	/// otherwise the reload begins.
	/// </summary>
	protected virtual void FireEnd(){
		if(fireEnd){
			return;
		}
		fireEnd = true;
		if(currentBulletNum>0 || bulletCapacity ==0){
			moveBehaviour.StateChange(PlayerState.Idle);
			animator.SetTrigger("Idle");
		}
		else{
			PrepareReload();
		}
	}
	public virtual void PrepareReload(){
		if(bulletCapacity==0)return;
		RemoveReloadEffect();
		// Reloading interrupts a continuous skill. The reload animation speed is the base reload
		// speed times a temporary multiplier that ReloadEnd resets to 1, so a boost lasts one
		// reload.
		if (heroSkill.continuousCasting) {
			heroSkill.BreakSkill ();
		}
		ExecuteTalent (TalentType.Reload);
		isReload = true;
		isFireEnd = false;
		aimLine.SetActive(false);
		animator.SetBool("Collimation",false);
		animator.SetFloat("ReloadSpeed",extraAttributes.reloadSpeed*extraAttributes.reloadTempSpeed);
		animator.SetTrigger("Reload");
	}
	// 进入reload状态
	public void ReloadStart(){
		moveBehaviour.StateChange(PlayerState.Reload);
	}
	protected virtual void ReloadEnd(){
		animator.SetTrigger("Idle");
		extraAttributes.reloadTempSpeed = 1;
		moveBehaviour.StateChange(PlayerState.Idle);
	}
	// 为reload方法提供更丰富的接口
	private void ReloadFinish(){
		currentBulletNum+=bulletCapacity;
		currentBulletNum = Mathf.Min(currentBulletNum,bulletCapacity);
		if(uiDisplay!=null){
			uiDisplay.SetBulletImage(GameController.connected?bulletCapacity/hero.fireNum:bulletCapacity);
		}
		isReload = false;
	}
    protected void HardStraight()
    {
		// The inertia state is entered only with ammo left and no hit playing.
		if(currentBulletNum <= 0 || isHit)return;//子弹打没了 处于被击中状态
		moveBehaviour.StateChange(PlayerState.Inertia);
    }
	protected void ReloadSound(){
		SoundManager.instance.Play(heroSkin.ReloadSound);
	}

	public virtual void Hit(){
		// Ignored unless canNotHit is true. Being hit in the middle of a slider drag sets isAim to
		// false, and in this class only ReStart sets it back, blocking further aiming until then.
		if(!canNotHit)return;
		animator.SetFloat("HitSpeed",extraAttributes.hitSpeed);
		animator.SetTrigger("Hit");
		ResetSliderData();
		if(slider!=0)isAim = false;
		if(heroCharacter!=null){
			heroCharacter.BreakCharacter();
		}
        slider = 0;
		isHit = true;
		moveBehaviour.TakeHit();
		aimLine.SetActive(false);
		animator.SetBool("Collimation",false);
		if(moveBehaviour.playerOperationPanel)moveBehaviour.playerOperationPanel.Break();
	}

	public virtual void HitEnter(){
		
	}

	/// <summary>
	/// After a hit the hero goes to idle with unlimited ammo. Otherwise it resumes an interrupted
	/// reload, starts a reload when empty, or idles. The reload paths skip StateChange, leaving the
	/// state to ReloadStart.
	/// </summary>
	protected virtual void HitEnd(){
		animator.ResetTrigger("Fire");
		if(bulletCapacity == 0){
			animator.SetTrigger("Idle");
			moveBehaviour.StateChange(PlayerState.Idle);
			return;
		}
		if(isReload){
			animator.SetTrigger("Reload");
			return;
		}else{
			if(currentBulletNum > 0){
				animator.SetTrigger("Idle");
			}else{
				animator.SetTrigger("Reload");
				return;
			}
		}
		moveBehaviour.StateChange(PlayerState.Idle);
	}
	/// <summary>
	/// Keeps the animator and this component switched on or off together.
	/// </summary>
	public void IsEnable(bool enable){
		if(!enable){
			animator.enabled = false;
			this.enabled = false;
		}else{
			animator.enabled = true;
			this.enabled = true;
		}
	}
	// 眩晕，眩晕后不绑定Hit状态
	private int onDazeBulletNum;
	/// <summary>
	/// Stuns for time seconds: movement, shooting and the aim line are off, ongoing skills are
	/// broken, and hero switching is blocked until RemoveDaze. The effect is placed using sb's
	/// anchors. An empty gun's reload is frozen by setting ReloadSpeed to 0.
	/// </summary>
	public IEnumerator InDaze(ShootBehaviour sb,float time,bool playEfffect = false){
		isDaze = true;
		// Saved so RemoveDaze knows whether a reload was frozen, since the live count may change
		// during the stun.
		onDazeBulletNum = currentBulletNum;

		Effect effect = null;
		if(playEfffect){
			effect = GenericityPool<Effect>.GetGameObject("BattleGround","Common","Icon_MagicBullet_eff",sb.hpPos.position+new Vector3(0.6f*-playerNormal,-1,1),Quaternion.Euler(0,0,13*playerNormal));
			effect.PlayAndDontDestroy(sb.skillPos);
			gameObject.SetActive(false);
			gameObject.SetActive(true);
		}
		moveBehaviour.operation.move = 0;
		slider = 0;
		moveBehaviour.shootBehaviourEnabled = false;
		moveBehaviour.NoMove();
		aimLine.SetActive(false);
		// 如果有天赋，就停止释放天赋中的技能
		if(heroSkill.continuousCasting){
             heroSkill.BreakSkill();
        }
		if(heroCharacter!=null){
			heroCharacter.isBreak = true;
		}
		moveBehaviour.StateChange(PlayerState.Idle);
		
		ForbidChangerHero();
		// 当子弹为0时改变其状态
		if(currentBulletNum<=0){
			animator.SetFloat("ReloadSpeed",0);
		}
		yield return new WaitForSeconds(time);
		RemoveDaze(effect);
	}
	
	private void RemoveDaze(Effect effect){
		if(effect != null){
			GenericityPool<Effect>.SaveGameObject(effect);
		}
		moveBehaviour.shootBehaviourEnabled = true;
		moveBehaviour.StartMove();
		RemoveForbidChangerHero();
		isDaze = false;

		// Restores the base reload speed only if the gun was empty when the stun began and ammo is
		// limited.
		if(onDazeBulletNum<=0 && bulletCapacity>0){
			Debug.LogError(extraAttributes.reloadSpeed);
			animator.SetFloat("ReloadSpeed",extraAttributes.reloadSpeed);
		}
	}
    /// <summary>
    /// Full revival: health, ammo, colliders, skill cooldown and UI are reset. Unlike Resurgence,
    /// it shows the hero and UI and allows aiming again.
    /// </summary>
    public virtual void ReStart()
    {
		isDie = false;
		isAim = true;
        currnetHp = hp;
		if(aimLine)
		{
			aimLine.SetActive(false);
		}
        haemalStrand.ReduceHaemal(currnetHp,hp);
		moveBehaviour.ResetMoveEnergy();
		moveBehaviour.moveEnabled = 0;
		silentList = 0;
        gameObject.SetActive(true);
        if(heroSkill!=null)
        {
            heroSkill.BreakSkill();
            moveBehaviour.ResetCD();
        }
		if(heroCharacter!=null)
		{
			heroCharacter.BreakCharacter();
		}
		for(int i =0;i < colliders.Length;i++)
		{
			colliders[i].enabled = true;
		}
		skillPos.gameObject.SetActive(true);
		uiDisplay.gameObject.SetActive(true);
        hero.ReStart();
		currentBulletNum = bulletCapacity;
		uiDisplay.SetBulletNum();
		isReload = false;
		InIdle();
    }
	/// <summary>
	/// Revives the stats and colliders but leaves the hero object and its UI hidden. Showing them
	/// is left to the caller.
	/// </summary>
	public virtual void Resurgence(){

		
		isDie = false;
        gameObject.SetActive(false);
		skillPos.gameObject.SetActive(true);
		for(int i =0;i < colliders.Length;i++)
		{
			colliders[i].enabled = true;
		}
		currnetHp = hp;
		currentBulletNum = bulletCapacity;
		uiDisplay.Init(this);
        uiDisplay.gameObject.SetActive(false);
		isReload = false;
		InIdle();
	}
	public void OpenCollider(){
		for(int i = 0; i<colliders.Length;i++){
			colliders[i].enabled = true;
		}
	}
	public void Critical(){
	}
	//需要被统计的偏移量
	public void RecordNumberOfHits(bool isHit){
		moveBehaviour.RecordNumberOfHits(isHit);
	}
}
