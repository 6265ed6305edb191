using UnityEngine;

/// <summary>
/// Registers a Lua table named after the runtime class name, so subclasses get their own table.
/// </summary>
public class ItemCore : MonoBehaviour {

    // Use this for initialization
    void Start () {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
