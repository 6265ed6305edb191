/*
 * Configures the Bowman hero. Charge stages raise bullet speed, and weapon changes swap the bow
 * material. ShowShadow records poses into 20-slot ring buffers shared through ope and draws a copy
 * delayed by 15 calls. The bow is a skinned mesh baked once at Awake, so its shadow always shows
 * that single pose.
 */
using UnityEngine;

public class Bowman_ : HeroBase
{
    public SkinnedMeshRenderer bowRen;
    Mesh bowMeshCopy;
    Vector3[] bowPoss = new Vector3[20];
    Quaternion[] bowRots = new Quaternion[20];

    bool[] showKey = new bool[20];

    private void Awake()
    {
        defSkin = 5001;
        defWeapon = 5001;
        weaponChangeType = 0;
        clipLengths = new float[] { 0.6f, 0.67f, 1.9f, -1, -1, -1, -1 };
     
        InitData(Role.Bowman);
        DefaultAwake();

        bowMeshCopy = new Mesh();
        bowRen.BakeMesh(bowMeshCopy);
    }

    public override void AcmChanging()
    {
        // While the skill is active, the charge is pinned at 10 and bullets always use the top
        // speed.
        if (skilling)
        {
            ope.acmTime = 10;
            curBulSpd = bulSpeeds[2];
        }
        else
        {
            // Below acmTimes[1] nothing changes, so curBulSpd keeps its earlier value.
            if (ope.acmTime >= acmTimes[2])
            {
                if (acmStage != 2)
                {
                    acmStage = 2;
                    curBulSpd = bulSpeeds[2];
                }
            }
            else if (ope.acmTime >= acmTimes[1])
            {
                if (acmStage != 1)
                {
                    acmStage = 1;
                    curBulSpd = bulSpeeds[1];
                }
            }
        }
    }

    //设置辅瞄线
    protected override void ShowAimLine()
    {
        ShowParabola();
    }
    //更换武器
    public override void ChangeWeapon(int id)
    {
        //获取武器索引
        int weaponIndex = ope.fU.getIndexById(ope.fM.p.weaponIds, id);
        if (weaponIndex == -1)
        {
            Debug.Log("WeaponIds is Error! index:" + weaponIndex + " id:" + id);
            return;
        }

        //更换武器材质
        bowRen.material = ope.fM.p.weaponMats[weaponIndex];
    }

    public override void ShowShadow()
    {
        skinRen.BakeMesh(ope.meshs[ope.mI]);
        ope.weaponPoss[ope.mI] = weaponFilter.transform.position + offsetCopy;
        ope.weaponRots[ope.mI] = weaponFilter.transform.rotation;
        bowPoss[ope.mI] = bowRen.transform.position + offsetCopy;
        bowRots[ope.mI] = bowRen.transform.rotation;
        // weaponRen visibility is toggled by ShowBul and HideBul; the shadow draws the weapon only
        // for slots recorded while it was shown.
        showKey[ope.mI] = weaponRen.enabled;

        ope.mI++;
        if (ope.mI >= 20)
        {
            ope.mI = 0;
        }

        if (ope.shadowFrame >= 15)
        {
            // Example: with ope.mI at 5, this reads slot 5 - 15 + 20 = 10.
            int a = ope.mI - 15;
            if (a < 0)
            {
                a += 20;
            }

            heroMeshCopy = ope.meshs[a];
            Graphics.DrawMesh(heroMeshCopy, transform.position + offsetCopy, quaCopy, heroMatCopy, gameObject.layer);
            if (showKey[a])
            {
                Graphics.DrawMesh(weaponFilter.mesh, ope.weaponPoss[a], ope.weaponRots[a], weaponMatCopy, gameObject.layer);
            }

            // For the right-side hero, the recorded bow rotation is flipped 180 degrees about y
            // before drawing.
            if (!left)
            {
                bowRots[a] = bowRots[a] * Quaternion.Euler(new Vector3(0, 180, 0));
            }
            Graphics.DrawMesh(bowMeshCopy, bowPoss[a], bowRots[a], weaponMatCopy, gameObject.layer);
        }
        ope.shadowFrame++;
    }

    public void ShowBul()
    {
        weaponRen.enabled = true;
    }

    public void HideBul()
    {
        weaponRen.enabled = false;
    }
}
