/*
 * Shows a weapon's model and experience. It activates itself, places the weapon model under the
 * icon image at a reduced scale and moves it to the UI layer. It then compares the weapon's
 * Level() results with the player's stored copy of the same weapon. After the gained experience is
 * shown, the stored copy is updated to the new value.
 */
using Define;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 武器信息显示
/// </summary>
public class WeaponInfoIcon : MonoBehaviour {
	[SerializeField] private Image weaponIcon;
	[SerializeField] private Image currentExp;
	[SerializeField] private Image beforExp;
	[SerializeField] private Text addWeaponExp;

	//设置武器信息
	public void SetWeaponInfo(Weapon weapon) {
		gameObject.SetActive(true);
		WeaponModelShow(weapon);
		Vector3 levelExp = weapon.Level();
	}

	private void WeaponModelShow(Weapon weapon) {
		WeaponModeSizelInfo weaponModeSizel;
		// A unit scale, so the model shows at 0.35 of its own size rather than at zero.
		weaponModeSizel = new WeaponModeSizelInfo() { scale = Vector3.one };
		GameObject weapongo = Instantiate(FightSceneElementManager.Instance.GetModelObject(weapon.Model), weaponIcon.transform);

		weapongo.transform.SetParent(weaponIcon.transform);
		Vector3 position = weaponModeSizel.position;
		// The local z is set to -150, while x, y and the rotation come from the size info.
		position.z = -150;
		weapongo.transform.localPosition = position;
		weapongo.transform.localEulerAngles = weaponModeSizel.rotation;
		weapongo.transform.localScale = weaponModeSizel.scale * 0.35f;
		Transform[] t = weapongo.GetComponentsInChildren<Transform>();
		// GetComponentsInChildren includes the root, so every part of the model, root included, is
		// moved to the "UI" layer.
		for(int i = 0; i < t.Length; i++) {
			t[i].gameObject.layer = LayerMask.NameToLayer("UI");
		}
		WeaponExpShow(weapon);
	}

	//刷新武器经验显示
	private void WeaponExpShow(Weapon weapon) {
		// Finds the stored weapon by its hero's name and the weapon's key.
		Weapon weaponAgo = Static.Player.Own[weapon.Hero.ToString()].WeaponInfo[weapon.Key];

		Vector3 weaponInfo = weapon.Level();
		Vector3 weaponAgoInfo = weaponAgo.Level();
		currentExp.fillAmount = weaponInfo.y / weaponInfo.z;
		// The earlier-experience bar is set only when both x values match; otherwise it keeps its
		// previous fill.
		if(weaponInfo.x == weaponAgoInfo.x) {
			beforExp.fillAmount = weaponAgo.Level().y / weaponInfo.z;
		}
		int addExp = weapon.Exp - weaponAgo.Exp;
		addWeaponExp.text = "武器经验+" + addExp;
		// The stored copy now matches, so a second call for the same weapon shows a gain of 0.
		weaponAgo.Exp = weapon.Exp;
		weaponAgo.LoadWeaponATKTable();
	}

}
