/*
 * Spawns a copy of the infoBoxP prefab at parentT's position and writes the given text into its
 * first child's Text. The copy is created without a parent.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class ShowInfos : MonoBehaviour {                //用来显示信息，包括扣血，技能提示，buff获得，受到攻击血量在HP上面上冒信息
    public Transform infoBoxP;
    public Transform parentT;
    List<string> infos;
	void Awake () {
	}
	void Start () {
	    
	}
	
	void Update () {
	
	}
    public void showInfo(string info)
    {
        Transform infoBox = (Transform)Instantiate(infoBoxP,parentT.position,Quaternion.identity);
        infoBox.GetChild(0).GetComponent<Text>().text = info;
    }
}
