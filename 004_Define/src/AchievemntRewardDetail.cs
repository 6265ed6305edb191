/*
 * Tooltip panel describing one reward. Init caches the model, tower and box children. SetContent
 * fills name and detail text and either loads a tower sprite or builds a pooled avatar under Model
 * for skins and heroes. Clean closes those avatars and hides the visuals, so each SetContent
 * should be paired with a Clean, as AchievementReward does on hover enter and leave.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class AchievemntRewardDetail : MonoBehaviour
{
    Image reTower;
    Image reWeapon;
    GameObject reHero;
    Image reBox;

    Text RewardName;
    Text Detail;
    bool inited=false;
    
    void Start() {
        
        // SetContent calls Init itself if it runs before Start, so Init runs only when not done yet.
        if(!inited)Init();
    }
    void Init(){
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        // AchievementPanel sets this panel's scale to zero. If Init runs afterwards from Start, it
        // resets the scale to one and hides the panel instead.
        transform.localScale = Vector3.one;
        gameObject.SetActive(false);
        reTower = transform.Find("Tower").GetComponent<Image>();
        reHero = transform.Find("Model").gameObject;
        reBox = transform.Find("Box").GetComponent<Image>();
        RewardName = transform.Find("Name").GetComponent<Text>();
        RewardName.gameObject.SetActive(true);
        Detail = transform.Find("Detail").GetComponent<Text>();
        Detail.gameObject.SetActive(true);
        inited=true;
    }

    public void SetContent(AllInfoProto.PropKind type,string content){
        if(!inited)Init();

        switch (type)
		{
            case AllInfoProto.PropKind.SKIN:
                // A skin ID divided by 1000 gives the hero type number, so 3012 gives HeroType
                // value 3. The full ID is mapped to a skin name through PropIndexUtils.
                string heroType = ((HeroType)(int.Parse(content) / 1000)).ToString();
                string SkinType = PropIndexUtils.GetStringIndex(int.Parse(content), "HeroSkin");
                reHero.SetActive(true);
                MyAvatar avatar = AvatarSystem.Instance.CreateAvatarInPool(heroType);
                avatar.isPlayIdle = false;
                // The skin is applied only if Initialized reports success, but the avatar is
                // parented and shown either way.
                if (avatar.Initialized(heroType, SkinType, "Default")) {
                    avatar.ChangeSkin(SkinType, "All");
                }
                
                // Placed under Model, where Clean finds it and returns it to the pool.
                avatar.transform.SetParent( reHero.transform);
                avatar.transform.localScale = Vector3.one;
                avatar.transform.localPosition =  Vector3.zero;
                avatar.transform.localRotation = Quaternion.identity;
                RewardName.text=Multilingual.GetLanguage("Sk_"+heroType+"_"+SkinType+"_name");
                Detail.text=Multilingual.GetLanguage("Sk_"+heroType+"_"+SkinType+"_content");
                
                break;
			case AllInfoProto.PropKind.TOWER:
                // The tower sprite and both text keys are built from the content string as it is.
                reTower.sprite = AssetBundleManager.Instance.LoadAsset("UI","Common","UI_Tower_Gather_"+content) as Sprite;
                reTower.gameObject.SetActive(true);
                RewardName.text=Multilingual.GetLanguage("Tower_Name_"+content);
                Detail.text=Multilingual.GetLanguage("Tower_Info_"+content);
                break;
			case AllInfoProto.PropKind.WEAPON:
				break;
			case AllInfoProto.PropKind.HERO:
                // Here content is the HeroType number itself. The avatar uses the default skin,
                // and the detail text reuses the skin content key with Default.
                string HeroTypename = ((HeroType)int.Parse(content)).ToString();
                reHero.SetActive(true);
                MyAvatar avatarHero = AvatarSystem.Instance.CreateAvatarInPool(HeroTypename);
                avatarHero.isPlayIdle = false;
                if (avatarHero.Initialized(HeroTypename, "Default", "Default")) {
                    avatarHero.ChangeSkin("Default", "All");
                }
                
                avatarHero.transform.SetParent( reHero.transform);
                avatarHero.transform.localScale = Vector3.one;
                avatarHero.transform.localPosition =  Vector3.zero;
                avatarHero.transform.localRotation = Quaternion.identity;
                RewardName.text=Multilingual.GetLanguage("RI_"+HeroTypename+"_Name");
                Detail.text=Multilingual.GetLanguage("Sk_"+HeroTypename+"_"+"Default"+"_content");
				break;
		}
    }

    public void Clean(){
        // Name and Detail stay active. Only the reward visuals are hidden, and the avatars shown
        // under Model go back to the pool.
        foreach (MyAvatar avatar in reHero.GetComponentsInChildren<MyAvatar>()) avatar.Close();
        reBox.gameObject.SetActive(false);
        reHero.SetActive(false);
        reTower.gameObject.SetActive (false);
    }
}
