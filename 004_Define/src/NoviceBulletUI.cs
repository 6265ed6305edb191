/*
 * Shows a row of bullet icons that follows a target and swaps sprites between full and empty as
 * ammo changes. Init clones a template icon up to the wanted count and mirrors the row for the
 * right side. ReduceBullet and AddBullet then change only the icons between the last shown count
 * and the new one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NoviceBulletUI : MonoBehaviour
{
    private Image bullet;
    private List<Image> bullets;
    private Sprite full;
    private Sprite empty;
    private int bulletNum;
    private Transform target;

    // Use this for initialization
    void Start()
    {
        full = AssetBundleManager.Instance.LoadAsset("UI", "Common", "bullet_full") as Sprite;
        var temp = AssetBundleManager.Instance.LoadAsset("BattleGround", "Common", "bullet_empty") as Texture2D;
        // A zero pivot puts the empty sprite's origin at its bottom-left corner.
        empty = Sprite.Create(temp, new Rect(0, 0, temp.width, temp.height), Vector2.zero);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="bulletNum">初始子弹数</param>
    /// <param name="isLeft">样式</param>
    public void Init(int bulletNum, bool isLeft, Transform target)
    {
        this.target = target;
        if (isLeft)
        {
            transform.localScale = Vector3.one;
        }
        else
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
        bullet = transform.Find("bullet").GetComponent<Image>();
        bullets = new List<Image>();
        bullets.Add(bullet);
        // Starting at 1 reuses the template as the first icon, so there is always at least one
        // icon, even for a count of 0.
        for (int i = 1; i < bulletNum; i++)
        {
            Image image = GameObject.Instantiate(bullet);
            image.transform.SetParent(transform, false);
            bullets.Add(image);
        }
        this.bulletNum = bullets.Count;
        transform.SetParent(NoviceController.Instance.bulletUIParent, false);
    }

    /// <summary>
    /// 减少子弹数
    /// </summary>
    /// <param name="currentBullet">当前子弹数</param>
    public void ReduceBullet(int currentBullet)
    {
        // Example: going from 6 shown to 4 turns indices 5 and 4 empty.
        for (int i = bulletNum; i > currentBullet; i--)
        {
            bullets[i - 1].sprite = empty;
        }
        this.bulletNum = currentBullet;
    }

    /// <summary>
    /// 增加子弹数
    /// </summary>
    /// <param name="currentBullet">当前子弹数</param>
    public void AddBullet(int currentBullet)
    {
        // Example: going from 2 shown to 5 turns indices 2, 3 and 4 full; currentBullet must not
        // exceed the icon count.
        for (int i = bulletNum; i < currentBullet; i++)
        {
            bullets[i].sprite = full;
        }
        this.bulletNum = currentBullet;
    }

    void Update()
    {
        if (target != null)
        {
            transform.position = target.position;
        }
    }
}
