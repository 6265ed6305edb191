/*
 * Chooses the sprites for a two-layer map background once, when the object starts: chapter sprites
 * in the Pve scene, otherwise a random map.
 */
using UnityEngine;

/*使用该组件，地图的最底层是SpriteRenderer，
 * 上一层是Sprite，
 * 这两个组件都需要从此脚本中获得相应的图片，
 * 专门为random生成地图的*/
public class MapController : MonoBehaviour {
    private SpriteRenderer upMap;
    private SpriteRenderer downMap;

    private void Awake() {
        upMap = transform.Find("up").GetComponent<SpriteRenderer>();
        // The lower layer is a child of the upper one, so both are found from this object's
        // transform before Start uses them.
        downMap = transform.Find("up/down").GetComponent<SpriteRenderer>();
    }

    private void Start() {
        if (GameController.Instance.currentScene == "Pve") {
            switch (HeroListInfo.Instance.pveModelInfo.pveMode) {
                case PveMode.Endless:
                    // Endless mode always uses the chapter-3 sprites.
                    upMap.sprite = MapManager.Instance.GetPveMapSprite(true, 3);
                    downMap.sprite = MapManager.Instance.GetPveMapSprite(false, 3);
                    break;
                case PveMode.Mission:
                    upMap.sprite = MapManager.Instance.GetPveMapSprite(true, HeroListInfo.Instance.pveModelInfo.chapter);
                    downMap.sprite = MapManager.Instance.GetPveMapSprite(false, HeroListInfo.Instance.pveModelInfo.chapter);
                    break;
            }
        } else if (GameController.connected) {
            // Random.Range with ints leaves out the upper bound, so with MapCount 10 an online
            // game picks map 2 to 5 and an offline one picks map 0 to 4.
            InitMap(Random.Range(2, MapManager.Instance.MapCount / 2 + 1));
        } else
            InitMap(Random.Range(0, MapManager.Instance.MapCount / 2));
    }
    /// <summary>
    /// 初始化地图 
    /// </summary>
    /// <param name="num">使用第几张地图</param>
    private void InitMap(int num) {
        upMap.sprite = MapManager.Instance.GetMapSprite(true, num);
        downMap.sprite = MapManager.Instance.GetMapSprite(false, num);
    }
}
