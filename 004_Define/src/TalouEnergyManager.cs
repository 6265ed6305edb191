/*
 * Builds two rows of energy pips, left and right, and keeps each row in step with an energy count.
 * CreateTalouEnergy instantiates num pips spaced along x under a parent and records num as that
 * side's count. ChangeEnergy compares a new count with the stored one. It turns pips off from the
 * top down or on from the old count up, playing a pooled lose or receive effect per pip. leftNum
 * and rightNum must match the lit pips, so the counts should change only through these methods.
 */
using System.Collections.Generic;
using UnityEngine;

public class TalouEnergyManager : Singleton<TalouEnergyManager>
{
    private int leftNum;//初始化时能量数
    private int rightNum;
    public List<TalouEnergy> leftList = new List<TalouEnergy>();
    public List<TalouEnergy> rightList = new List<TalouEnergy>();
    public void CreateTalouEnergy(Transform tran, int num, float spacing, bool left = true)
    {
        if (left)
        {
            leftNum = num;
            leftList = new List<TalouEnergy>();
        }
        else
        {
            rightNum = num;
            rightList = new List<TalouEnergy>();
        }

        // Pip i is placed spacing * i to the right of tran in world x.
        for (float i = 0; i < num; i++)
        {
            TalouEnergy te = GameObject.Instantiate(Resources.Load<TalouEnergy>("Effect/UI_eff/TalouEnergy"), new Vector3(tran.position.x + spacing * i, tran.position.y, tran.position.z), Quaternion.identity);
            te.transform.SetParent(tran);
            te.transform.localScale = Vector3.one;
            if (left)
                leftList.Add(te);
            else
                rightList.Add(te);
        }
        if (left)
        {
            // Mirrors the left row by negating the parent's x scale, with y and z forced to 1;
            // calling it twice on the same parent flips it back.
            tran.localScale = new Vector3(-tran.localScale.x, 1, 1);
        }

    }
    public void CloseEnergy(bool left, int currentEnergy)
    {
        if (left)
        {
            // Turns off pips from leftNum - 1 down to currentEnergy; e.g. going from 5 lit to 2
            // turns off pips 4, 3 and 2.
            for (int i = leftNum - 1; i >= currentEnergy; i--)
            {
                leftList[i].SetToggle(false);
                CreateCloseEnergyEffect(leftList[i].transform);
            }
            leftNum = currentEnergy;
        }
        else
        {
            for (int i = rightNum - 1; i >= currentEnergy; i--)
            {
                // Stops at index 0 so a negative count does not index below the list; rightNum
                // still takes the negative value.
                if (i < 0)
                {
                    break;
                }
                rightList[i].SetToggle(false);
                CreateCloseEnergyEffect(rightList[i].transform);
            }
            rightNum = currentEnergy;
        }
    }
    void CreateCloseEnergyEffect(Transform position)
    {
        var effect = GenericityPool<Effect>.GetGameObject("UI", "PVP", "TowerEnergy_lose_eff", position.position, Quaternion.identity);
        effect.Play(null, 1f);
    }
    void CreateReceiveEnergyEffect(Transform position)
    {
        var effect = GenericityPool<Effect>.GetGameObject("UI", "PVP", "TowerEnergy_receive_eff", position.position, Quaternion.identity);
        effect.Play(null, 1f);
    }
    public void OpenEnergy(bool left, int currentEnergy)
    {
        if (left)
        {
            // Lights pips from the old count up to currentEnergy - 1; e.g. going from 2 to 5
            // lights pips 2, 3 and 4. A count above the list size throws
            // ArgumentOutOfRangeException.
            for (int i = leftNum; i < currentEnergy; i++)
            {
                leftList[i].SetToggle(true);
                CreateReceiveEnergyEffect(leftList[i].transform);
            }
            leftNum = currentEnergy;
        }
        else
        {
            for (int i = rightNum; i < currentEnergy; i++)
            {
                rightList[i].SetToggle(true);
                CreateReceiveEnergyEffect(rightList[i].transform);
            }
            rightNum = currentEnergy;
        }
    }
    /// <summary>
    /// A side with no pips is ignored; equal counts go to OpenEnergy, whose loop then does nothing.
    /// </summary>
    public void ChangeEnergy(bool isleft, int currentEnergy)
    {
        if (isleft)
        {
            if (leftList.Count <= 0)
            {
                return;
            }
            int k = leftNum - currentEnergy;
            if (k > 0)
            {
                CloseEnergy(isleft, currentEnergy);
            }
            else
            {
                OpenEnergy(isleft, currentEnergy);
            }
        }
        else
        {
            if (rightList.Count <= 0)
            {
                return;
            }
            int k2 = rightNum - currentEnergy;
            if (k2 > 0)
            {
                CloseEnergy(isleft, currentEnergy);
            }
            else
            {
                OpenEnergy(isleft, currentEnergy);
            }
        }
    }
    /// <summary>
    /// Empties both lists without destroying pip objects or resetting counts; ChangeEnergy then
    /// returns early for both sides.
    /// </summary>
    public void Clear()
    {
        leftList.Clear();
        rightList.Clear();
    }
    public void ClearTalouEnergy(bool isleft)
    {
        // Destroys list entries 0 to 9 on the chosen side. With fewer than ten pips, indexing
        // throws ArgumentOutOfRangeException; pips beyond ten are not destroyed.
        for (int i = 0; i < 10; i++)
        {
            if (isleft)
            {
                GameObject.Destroy(leftList[i].gameObject);
            }
            else
            {
                GameObject.Destroy(rightList[i].gameObject);
            }
        }
        if (isleft)
        {
            leftList.Clear();
        }
        else
        {
            rightList.Clear();
        }
    }
}
