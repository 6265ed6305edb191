/*
 * Shows a character's health bar and a row of energy slots, where the first currentEnergy slots
 * are the visible ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoviceHpAndEnergy : MonoBehaviour {
    /// <summary>
    /// 角色头顶的HP
    /// </summary>
    public Image hp;

    // 能量组
    NoviceEnergy[] energyList;
    // 当前能量值
    int currentEnergy;

	void Awake()
	{
        energyList = transform.Find("energy").GetComponentsInChildren<NoviceEnergy>();
        currentEnergy = energyList.Length;
        gameObject.SetActive(false);
	}

    /// <summary>
    /// 初始化状态
    /// </summary>
    public void Init()
    {
        // 初始血量
        hp.fillAmount = 1;
        // 能量显示初始化
        for (int i = Mathf.Max(currentEnergy - 1, 0); i < energyList.Length; i++)
        {
            energyList[i].Show();
        }
        // 能量状态初始化
        currentEnergy = energyList.Length;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 设置能量值
    /// </summary>
    /// <param name="energy">Energy.</param>
    public void SetEnergy(int energy)
    {
        // Walks from currentEnergy to energy one slot at a time: going up shows slot i and going
        // down hides slot i - 1, so going from 5 to 2 hides slots 4, 3 and 2. Energy must stay
        // between 0 and the slot count.
        int sign = (int)Mathf.Sign(energy - currentEnergy);
        for (int i = currentEnergy; i != energy; i = i + sign)
        {
            if (sign > 0)
                energyList[i].Show();
            else
                energyList[i - 1].Hide();
        }
        currentEnergy = energy;
    }

    /// <summary>
    /// 设置HP
    /// </summary>
    /// <param name="rate">血量比例，大小在0 - 1之间</param>
    public void SetHp(float rate)
    {
        hp.fillAmount = rate;
    }
}
