/*
 * Holds the fight scene's UI as a singleton: Awake sets Instance, reads the active scene name and
 * finds child UI components by path. Which parts are looked up depends on the scene. Result icons
 * are skipped in "NoviceGuide", and the right-side aim slider, skill button and operation panel
 * exist only in "daytime_nobody". Hero marks are set up in "daytime_nobody" and "networking".
 * Start plays the ready/fire effect. The Transition coroutines fade blackPanel to black, then
 * either restart the match in place or load another scene.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UiController : MonoBehaviour {
	/// <summary>
	/// Set in Awake with no check for an existing instance, so it always points at the most
	/// recently awoken controller.
	/// </summary>
	public static UiController Instance;
	public Transform viceUiTransform;

	public Image blackPanel;
	[HideInInspector] public Button reStartBtn;
	[HideInInspector] public Transform HpParent;
	[HideInInspector] public Transform leftEneryPos;
	[HideInInspector] public Transform rightEneryPos;

	public FinishPanel finishPanel;

	//网络设置流转按钮
	public NetWorkingSwitchBtn leftSwitchBtn;
	public NetWorkingSwitchBtn rightSwitchBtn;

	//移动按钮图片切换
	Sprite upMoveSprite;
	Sprite downMoveSprite;
	Sprite pressUpMoveSprite;
	Sprite pressDownMoveSprite;

	//左側Panel
	[HideInInspector] public PlayerOperationPanel leftPlayerOperation;
	public Transform width;
	[HideInInspector] public DataShow dataShow;

	[HideInInspector] public Slider leftAimSlider;
	[HideInInspector] public Slider rightAimSlider;

	[HideInInspector] public RepeatButton leftMoveButton;
	[HideInInspector] public RepeatButton rightMoveButton;
	[HideInInspector] public HaemalStrand LeftHp;
	[HideInInspector] public HaemalStrand RightHp;
	[HideInInspector] public SkillBtn LeftSkillBtn;
	[HideInInspector] public SkillBtn RightSkillBtn;
	[HideInInspector] public Transform LeftLockPos;
	[HideInInspector] public Transform RightLockPos;

	public Sprite winOn;
	public Sprite winOff;

	public GameObject readyFire;
	public GameObject victoryIocnEff;
	public GameObject blackChange;
	public GameObject winnerLogoL;
	public GameObject winnerLogoR;

	[HideInInspector] public ResultShow LeftResult;
	[HideInInspector] public ResultShow RightResult;

	[HideInInspector] public PlayerOperationPanel rightPlayerOperation;

	//英雄标记
	List<bool> leftHeroBools = new List<bool>();
	List<bool> rightHeroBools = new List<bool>();

	private string currentScene;

	void Awake() {
		Instance = this;
		currentScene = SceneManager.GetActiveScene().name;
		//读取场景
		HpParent = viceUiTransform.transform.Find("Hp").transform;
		leftPlayerOperation = transform.Find("LeftPlayerOperation").GetComponent<PlayerOperationPanel>();
		leftAimSlider = transform.Find("LeftAimSlider").GetComponent<Slider>();
		leftMoveButton = transform.Find("LeftButtonGroup/Move").GetComponent<RepeatButton>();
		rightMoveButton = transform.Find("RightButtonGroup/Move").GetComponent<RepeatButton>();
		LeftHp = transform.Find("LeftHp").GetComponent<HaemalStrand>();
		RightHp = transform.Find("RightHp").GetComponent<HaemalStrand>();
		LeftSkillBtn = transform.Find("LeftButtonGroup/Skill").GetComponent<SkillBtn>();
		LeftLockPos = leftMoveButton.transform.Find("LockPos").transform;
		RightLockPos = rightMoveButton.transform.Find("LockPos").transform;
		leftEneryPos = viceUiTransform.transform.Find("LeftEneryPos").transform;
		rightEneryPos = viceUiTransform.transform.Find("RightEneryPos").transform;
		dataShow = viceUiTransform.transform.Find("DataShow").GetComponent<DataShow>();
		if(currentScene != "NoviceGuide") {
			LeftResult = transform.Find("LeftResultIcon").GetComponent<ResultShow>();
			RightResult = transform.Find("RightResultIcon").GetComponent<ResultShow>();
		}
		//如果为单机或者裸体对战
		if(currentScene == "daytime_nobody" || currentScene == "networking") {
			if(currentScene == "daytime_nobody") {
				rightAimSlider = transform.Find("RightAimSlider").GetComponent<Slider>();
				//如果是单机模式
				RightSkillBtn = transform.Find("RightButtonGroup/Skill").GetComponent<SkillBtn>();
				rightPlayerOperation = transform.Find("RightPlayerOperation").GetComponent<PlayerOperationPanel>();
			}
			//默认英雄顺序
			leftHeroBools.Add(true);
			leftHeroBools.Add(false);
			leftHeroBools.Add(false);
			rightHeroBools.Add(true);
			rightHeroBools.Add(false);
			rightHeroBools.Add(false);
			//初始化英雄标记刷新
			InitHeroMarksShow();
		}
		//图片加载
		upMoveSprite = FightSceneElementManager.Instance.GetSprite("moveUp_1");
		pressUpMoveSprite = FightSceneElementManager.Instance.GetSprite("moveUp_2");
		downMoveSprite = FightSceneElementManager.Instance.GetSprite("moveDown_1");
		pressDownMoveSprite = FightSceneElementManager.Instance.GetSprite("moveDown_2");
	}

	private void Start()
	{
		OnStart();
	}

	//UI统一初始化
	private void OnStart() {
		if(readyFire != null) {
			PlayReadFireEffect(readyFire);
		}
	}

	//播放ready and fire特效
	public void PlayReadFireEffect(GameObject readyFire) {
		// Spawned at a fixed world position and turned 180 degrees about Y; the particle system is
		// kept in readyFireObj.
		readyFireObj = Instantiate(readyFire, new Vector3(0, 3, 19.6f), Quaternion.Euler(0, 180, 0)).GetComponent<ParticleSystem>();
		readyFireObj.Play();
		SoundManager.instance.Play("ready_fire");
	}

	public void SetMoveSprite(bool isleft, bool isUp)
	{
		// Only the right side is checked: if the right move button has no image, the call does
		// nothing.
		if (!isleft)
			if (!rightMoveButton.image) //右侧操作UI
				return;	
		RepeatButton button = (isleft ? leftMoveButton : rightMoveButton);
		button.image.sprite = isUp ?  upMoveSprite : downMoveSprite;
		// SpriteState is a struct, so it is changed on a copy and assigned back; editing it in
		// place would be lost.
		SpriteState spState = button.image.GetButton().spriteState;
		spState.pressedSprite = isUp ? pressUpMoveSprite : pressDownMoveSprite;
		button.image.GetButton().spriteState = spState;
	}

	//播放转场动画
	public void BlackTransition() {
		StartCoroutine(Transition());
	}
	//转场动画
	public IEnumerator Transition() {
		blackPanel.gameObject.SetActive(true);
		Color color = blackPanel.color;
		// Alpha rises by 0.05 every 0.05 s, about 20 steps or roughly one second. Float drift can
		// leave the last step just short of 1, so the panel is then forced to opaque black.
		for (float i = 0; i <= 1; i += 0.05f)
		{
			color = blackPanel.color;
			color.a = i;
			blackPanel.color = color;
			yield return new WaitForSeconds(0.05f);
		}
		blackPanel.color = Color.black;
		StatisticaManager.Instance.Reset();
		EffectManager.Instance.DeleteAllEffect();
		TowerManager.Instance.DeleteAllTowerBuff();
		// Order matters here: both shoot behaviours are disabled, the network side restarts if
		// connected, then each behaviour restarts and isStart is set.
		GameController.Instance.leftPlayer.shootBehaviour.gameObject.SetActive (false);
		GameController.Instance.rightPlayer.shootBehaviour.gameObject.SetActive (false);
		if (GameController.connected) {
			Net_in.ReStart ();
		}
		GameController.Instance.leftPlayer.shootBehaviour.ReStart();
		GameController.Instance.rightPlayer.shootBehaviour.ReStart();
		GameController.Instance.isStart = true;
		yield return new WaitForSeconds(1);
		// This reuses the colour read during the fade with alpha 0, so the panel turns transparent
		// but stays active before both players wait for ready and the effect replays.
		color.a = 0;
		blackPanel.color = color;
		GameController.Instance.leftPlayer.WaitReady();
		GameController.Instance.rightPlayer.WaitReady();
		OnStart();
	}

	/// <summary>
	/// Runs the same fade but loads sceneName instead of fading back, since the new scene replaces
	/// this UI.
	/// </summary>
	public IEnumerator Transition(string sceneName) {
		blackPanel.gameObject.SetActive(true);
		Color color = blackPanel.color;
		for (float i = 0; i <= 1; i += 0.05f) {
			color = blackPanel.color;
			color.a = i;
			blackPanel.color = color;
			yield return new WaitForSeconds(0.05f);
		}
		blackPanel.color = Color.black;
		StatisticaManager.Instance.Reset();
		GameController.Instance.isStart = true;
		SceneManager.LoadScene(sceneName);
	}

	ParticleSystem readyFireObj;


	//显示数据
	public void DisplayDataShow(bool isleft, Vector3 pos, string data,float local = 0.6f) {
		dataShow.DisplayDataText(isleft,pos,data);
	}

	//重新开始
	public void OnReStartBtn() {
		// Clears the effect pool and bullet manager before reloading the same scene, so nothing
		// pooled carries over into it.
		GenericityPool<Effect>.Clear();
		Singleton<BulletManager>.Instance.Clear();
		SceneManager.LoadScene(currentScene);
	}

	//初始化英雄标记
	private void InitHeroMarksShow() {
	}
}
