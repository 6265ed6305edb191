/*
 * Keeps one TowerManager, created lazily, that holds both sides' TowerInfo, a table of the buffs
 * spawned so far keyed by buff id, and the tower sprites loaded from Resources. GenerateBuffIcon
 * asks the chosen side's tower to create a buff and records it by id, and DeleteTowerBuff returns
 * that buff to GenericityPool and forgets it. LeftTower and RightTower are public fields that must
 * be set before the methods that use them. Clear tolerates null towers, but the other methods do
 * not.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class TowerManager
{
	private TowerManager()
	{
		towerBuffDict = new Dictionary<int, Buff>();
		spriteDict = new Dictionary<string, Sprite>();
		uitowerUrl = "UI_Tower_Gather_";
		towerUrl = "Tower_Gather_";
	}
	public static TowerManager Instance
	{
		get
		{
			// Double-checked locking: the second null check inside the lock stops two threads from
			// each creating an instance.
			if (TowerManager.instance == null)
			{
				object obj = TowerManager.obj;
				lock (obj)
				{
					if (TowerManager.instance == null)
					{
						TowerManager.instance = new TowerManager();
					}
				}
			}
			return TowerManager.instance;
		}
	}
	public int SpriteCount
	{
		get
		{
			return this.spriteDict.Count;
		}
	}
	public void SetTowerIcons()
	{
		// Loads only while the table is empty; an asset with no sprites is loaded again on each
		// call.
		if (this.spriteDict.Count != 0)
		{
			return;
		}
		Sprite[] array = Resources.Load<ResourcesAssets>("Image/Tower/Tower_Gather").Sprites.ToArray();
		for (int i = 0; i < array.Length; i++)
		{
			// Dictionary.Add throws ArgumentException if two sprites share a name.
			this.spriteDict.Add(array[i].name, array[i]);
		}
	}
	public void GenerateBuffIcon(bool isLeft, int id, int posIndex, int level, BuffType type)
	{
		TowerInfo towerInfo = isLeft ? this.LeftTower : this.RightTower;
		// The buff is created before the duplicate check, so when the id already exists the new
		// buff is not recorded here.
		Buff value = towerInfo.GenerateBuffIcon(id, posIndex, level, type);
		if (this.towerBuffDict.ContainsKey(id))
		{
			Debug.LogError(id + " 该buff已经生成");
			return;
		}
		this.towerBuffDict.Add(id, value);
	}
	public void DeleteTowerBuff(int buffId)
	{
		if (!this.towerBuffDict.ContainsKey(buffId))
		{
			return;
		}
		// The buff goes back to the pool before its entry is removed.
		GenericityPool<Buff>.SaveGameObject(this.towerBuffDict[buffId]);
		this.towerBuffDict.Remove(buffId);
	}
	public bool AddBuffAndDestroy(ShootBehaviour sb, float lifeTime = 0f)
	{
		// Returns false only when no buff is recorded; otherwise both towers are asked to apply
		// their buffs.
		if (this.towerBuffDict.Count == 0)
		{
			return false;
		}
		this.LeftTower.AddBuffAndDestroy(sb, lifeTime);
		this.RightTower.AddBuffAndDestroy(sb, lifeTime);
		return true;
	}
	public void DeleteAllTowerBuff()
	{
		// Clears both towers but leaves towerBuffDict unchanged, unlike Clear.
		this.LeftTower.Clear();
		this.RightTower.Clear();
	}
	public void Clear()
	{
		if (this.LeftTower != null)
		{
			this.LeftTower.Clear();
		}
		if (this.RightTower != null)
		{
			this.RightTower.Clear();
		}
		if (this.towerBuffDict != null)
		{
			this.towerBuffDict.Clear();
		}
	}
	public Sprite GetTowerSprite(string towerName)
	{
		// For example, "A" looks up "Tower_Gather_A"; a missing key is logged and returns null.
		string key = this.towerUrl + towerName;
		if (!this.spriteDict.ContainsKey(key))
		{
			Debug.LogError(key + "该塔楼不存在" + towerName);
			return null;
		}
		return this.spriteDict[key];
	}
	private static TowerManager instance;
	public TowerInfo LeftTower;
	public TowerInfo RightTower;
	public Dictionary<int, Buff> towerBuffDict;
	private string uitowerUrl;
	private string towerUrl;
	private Dictionary<string, Sprite> spriteDict;
	private static readonly object obj = new object();
}
