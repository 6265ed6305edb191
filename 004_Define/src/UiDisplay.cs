/*
 * Draws one shooter's HUD: an HP bar and a row of bullet icons. Init makes one icon per bullet
 * slot and mirrors the display for the left side. It also turns bullet tracking on, while InitHp
 * turns it off, which makes every bullet method return early. On damage the Hp fill jumps at once,
 * and the UiGradual coroutine drains HpBottom down to it while fading it out. SetBulletImage
 * compares the new count with bulletNum and either fills or empties icons.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UiDisplay : MonoBehaviour {
	private string currentScene;
	private Vector3 skillBtnPos;

	[SerializeField] private Image blackBottom;
	[SerializeField] private Image Hp;
	[SerializeField] private Image HpBottom;
	private bool isLeft;

	//子弹张数改动
	[SerializeField] private Sprite bulletFull;
	[SerializeField] private Sprite bulletEmpty;
	[SerializeField] private List<Image> bulletSprites = new List<Image>();
	private int bulletCapacity;
	private int bulletNum;

	private bool isInitBullet;

	[SerializeField] private float gradualValue = 0.05f;

	public void Init(ShootBehaviour sb) {
		isLeft = sb.operation.isLeft;
		isInitBullet = true;
		currentScene = GameController.Instance.currentScene;
		if(currentScene != "daytime_nobody") {
			skillBtnPos = UiController.Instance.leftMoveButton.transform.position - new Vector3(2, 0, 0);
		}
		if(GameController.connected) {
			// When connected, the side's max bullets are cast to int and divided by the hero's
			// fireNum; 12 max with fireNum 3 gives 4 icons.
			bulletCapacity = (int)(isLeft ? Static.Battle.LeftInfo.Current.MaxBullet.Value : Static.Battle.RightInfo.Current.MaxBullet.Value) / sb.hero.fireNum;
		} else {
			bulletCapacity = sb.bulletCapacity;
		}
		bulletNum = bulletCapacity;
		Vector3 tempV3 = new Vector3(27.8f, -9.3f, 0);
		for(int i = 0; i < bulletNum; i++) {
			Image image = new GameObject("bullet").AddComponent<Image>();
			image.sprite = bulletFull;
			image.transform.SetParent(transform);
			// Icon i sits at x = 27.8 - 10.3 * i, so icon 2 lands at 7.2.
			image.transform.localPosition = tempV3 - new Vector3(10.3f * i, 0, 0);
			image.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
			bulletSprites.Add(image);
		}
		transform.localEulerAngles = Vector3.zero;
		HpBottom.fillAmount = 1;
		Hp.fillAmount = 1;
		if(isLeft) {
			// A negative x scale mirrors the left player's display.
			transform.localScale = new Vector3(-2.5f, 2.5f, 1);
		} else {
			transform.localScale = new Vector3(2.5f, 2.5f, 1);
		}
		SetBulletNum();
		gameObject.SetActive(true);
		blackBottom.gameObject.SetActive(false);
	}

	public void InitHp(bool isleft) {
		transform.localScale = new Vector3(isleft ? -1 : 1, 1, 1);
		isInitBullet = false;
		HpBottom.fillAmount = 1;
		Hp.fillAmount = 1;
	}

	public void SetHaemalPosition(Vector3 vec) {
		transform.position = vec;
	}

    //加减血量改变 递减血量改变
    public void ReduceHaemal(float value) {
		Hp.fillAmount = value;
		if(gameObject.activeSelf)
        {
			// Started by name so that OnDisable can stop it by the same name.
			StartCoroutine("UiGradual", value);
		}
	}

	//设置血量
	public void SetHeamal(float value) {
		Hp.fillAmount = value;
		HpBottom.fillAmount = value;
	}

	private IEnumerator UiGradual(float targetValue) {
		Color tempColor = HpBottom.color;
		// sub is the alpha lost per step; going from 1.0 to 0.8 with gradualValue 0.05 takes 4
		// steps of 0.25, so the bar is about transparent when it lands and is then reset to white.
		float sub = 1f / ((HpBottom.fillAmount - targetValue) / gradualValue);

		while (true) {
			HpBottom.fillAmount -= gradualValue;
			tempColor.a -= sub;
			HpBottom.color = tempColor;
			// The last step can overshoot, so the fill is clamped to the target.
			if (HpBottom.fillAmount <= targetValue) {
				HpBottom.fillAmount = targetValue;
				break;
			}
			yield return new WaitForSeconds(gradualValue);
		}
		HpBottom.color = Color.white;
	}

	private void ChangeBulletImage(Image image, Sprite sprite) {
		image.sprite = sprite;
	}

	//设置子弹数
	public void SetBulletNum() {
		if(isInitBullet) {
			bulletNum = bulletCapacity;
			for(int i = 0; i < bulletCapacity; i++) {
				bulletSprites[i].gameObject.SetActive(true);
				ChangeBulletImage(bulletSprites[i], bulletFull);
			}
		}
	}

	/// <summary>
	/// Only grows the row, adding empty icons from the old capacity up to the new one; a smaller
	/// value adds nothing but is still stored.
	/// </summary>
	public void SetBulletNum(int bulletCapacity) {
		if(!isInitBullet) return;
		Vector3 tempV3 = new Vector3(27.8f, -9.3f, 0);
		for(int i = this.bulletCapacity; i < bulletCapacity; i++) {
			Image image = new GameObject("bullet").AddComponent<Image>();
			image.sprite = bulletEmpty;
			image.transform.SetParent(transform);
			image.transform.localPosition = tempV3 - new Vector3(10.3f * i, 0, 0);
			image.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
			bulletSprites.Add(image);
		}
		this.bulletCapacity = bulletCapacity;
	}

	//填充子弹
	private void FillBullet(int currentBullet) {
		if(!isInitBullet) return;
		// Going from 2 to 5 turns icons 2, 3 and 4 full.
		for(int i = bulletNum; i < currentBullet; i++) {
			ChangeBulletImage(bulletSprites[i], bulletFull);
		}
		bulletNum = currentBullet;
	}
	//减少子弹
	private void DecreaseBullet(int currentBullet) {
		if(!isInitBullet) return;
		// Going from 5 to 2 turns icons 4, 3 and 2 empty, walking down.
		for(int i = bulletNum - 1; i >= currentBullet; i--) {
			ChangeBulletImage(bulletSprites[i], bulletEmpty);
		}
		bulletNum = currentBullet;
	}

	//修改子弹Image 填充子弹于减少子弹
	public void SetBulletImage(int currentBullet) {
		if(!isInitBullet) return;
		// An equal count goes to DecreaseBullet, whose loop then doesn't run.
		if(bulletNum < currentBullet) {
			FillBullet(currentBullet);
		} else{
			DecreaseBullet(currentBullet);
		}
	}
	//摧毁本对象
	public void Destroy() {
		Destroy(gameObject);
	}

	private void OnDisable() {
		StopCoroutine("UiGradual");
		// Snaps the trailing bar to the current HP so a drain cut off by disabling doesn't leave
		// it behind.
		HpBottom.fillAmount = Hp.fillAmount;
	}
}
