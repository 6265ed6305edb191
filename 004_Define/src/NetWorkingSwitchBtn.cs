/*
 * Holds one SwitchChildBtn per hero, marks the selected one by enlarging it by 0.2, and relays
 * clicks and cooldown completion to the MoveBehaviour assigned through pc.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Define;

public class NetWorkingSwitchBtn : MonoBehaviour {

    public SwitchChildBtn[] buttons { get; private set; }
    int lastIndex;
    BattleInfo bi;
    private MoveBehaviour p;
    public MoveBehaviour pc { get { return p; }
        // The setter also stores this bar in the behaviour's switchBtn, linking the two both ways.
        set { p = value;
              p.switchBtn=this;
        }
    }

    void Awake()
    {
        buttons = GetComponentsInChildren<SwitchChildBtn>();
        lastIndex = 0;
        buttons[lastIndex].transform.localScale += new Vector3(0.2f, 0.2f, 0.2f);
        // Stays hidden until AddButtonEvent supplies heroes.
        gameObject.SetActive(false);
    }

    public void AddButtonEvent(params IHeroType[] heroArray)
    {
        gameObject.SetActive(true);
        for (int i = 0; i < buttons.Length; i++)
        {
            string btnName = buttons[i].name;
            // heroArray needs at least as many entries as there are buttons, matched by index.
            buttons[i].GetComponent<Image>().sprite = Singleton<HeroManager>.Instance
                 .GetHeroIcon(heroArray[i].GetHero().HeroType);
            buttons[i].AddButtonEvent(this, () =>
            {
                // Each child's GameObject name must parse as an integer; that number, not i, is
                // the command passed.
                pc.ExChangeHeroByCommand(int.Parse(btnName));
            }, i);

        }
    }


    public void SetSelectBtn(int index)
    {
        buttons[lastIndex].transform.localScale = Vector3.one;
        buttons[index].transform.localScale += new Vector3(0.2f, 0.2f, 0.2f);
        lastIndex = index;
    }

    public void SetBtnDieState(int index)
    {
        // Resets the currently selected button's scale but keeps lastIndex.
        buttons[lastIndex].transform.localScale = Vector3.one;
        buttons[index].Die();
    }
    public void SetButtonCD(int index, float cd)
    {
        buttons[index].SetSwitchCD(cd);
    }

    public void StartComputingCD(int index)
    {
        buttons[index].StartComputingCD();
    }

    public void ComputingCDFinish(int index)
    {
        pc.ExChangeHeroCDFinish(index);
    }
}
