/*
 * Drives a matchmaking screen. It swaps this image to a random face every 0.08 seconds and shows
 * the face indexed by FightManager.firstRole on matchFaceL. It also polls Static.Match to retry
 * matching and to change scene when loading starts or the connection drops.
 */
using UnityEngine;
using UnityEngine.UI;
public class MatchFace : MonoBehaviour {
    public Sprite[] bigFaces;
    Image face;
    float time;
    float time2;
    public Image matchFaceL;
	void Awake () {
	   face = GetComponent<Image>();
    }
    void Start()
    {
        time = 0;
        int rand = (int)FightManager.firstRole;
        matchFaceL.sprite = bigFaces[rand];
    }
	void Update () {
        time += Time.deltaTime;
        time2 += Time.deltaTime;
        if(time>=0.08f)
        {
            ShowFace();
            time = 0;
        }
        // Matching is retried after 6 seconds while the state is still Matching, or after 15
        // seconds in any state; in the 15-second case the state is first reset to Idle.
        if ((time2 >= 6 && Static.Match.GameState == MatchState.Matching)
            || time2 >= 15)
        {
            if(time2 >= 15)
            {
                Static.Match.GameState = MatchState.Idle;
            }
            Static.Match.StartMatch();
            time2 = 0;
        }
        //-----------开始加载-----
        if (Static.Match.GameState == MatchState.Loading)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");
        }
        if (Static.Match.DisConnected)
        {
            MySceneManager.LoadScene("Main");
        }
    }
    void ShowFace()
    {
        int rand = Random.Range(0, bigFaces.Length);
        face.sprite = bigFaces[rand];
    }
}
