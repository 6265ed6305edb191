/*
 * Configures the Bazooka hero and drives its two shell meshes. ChangeWeapon picks the gun and its
 * matching shell mesh, and ShowBul, HideBul and ReloadStart toggle which shell renderer is
 * visible. ShowShadow records the weapon and shell poses into 20-slot ring buffers on each call
 * and draws a copy delayed by 15 calls. The ring index and shadow frame counter live on ope and
 * are shared with the hero mesh buffers kept there.
 */
using Proto;
using UnityEngine;

public class Bazooka_ : HeroBase
{
    public MeshFilter shellFilter;
    MeshRenderer shellRen;
    public MeshFilter shell2Filter;
    public Mesh[] shellMeshs;
    /// <summary>
    /// Per-slot poses of the first shell, indexed by ope.mI; the size of 20 matches the wrap in
    /// ShowShadow.
    /// </summary>
    Vector3[] shellPoss = new Vector3[20];
    Quaternion[] shellRots = new Quaternion[20];

    Vector3[] shell2Poss = new Vector3[20];
    Quaternion[] shell2Rots = new Quaternion[20];

    /// <summary>
    /// Records whether the first shell renderer was enabled in each slot, which decides which shell
    /// the delayed shadow draws.
    /// </summary>
    bool[] showKey = new bool[20];

    private void Awake()
    {
        shellRen = shellFilter.GetComponent<MeshRenderer>();
        defSkin = 2001;
        defWeapon = 2001;
        weaponChangeType = 1;
        clipLengths = new float[] { 1.17f, 1.2f, 1.9f, -1, -1, 1.67f, -1 };
        
        InitData(Role.Bazooka);
        DefaultAwake();
    }

    protected override void ShowAimLine()
    {
        ShowParabola();
    }

    public override void ChangeWeapon(int id)
    {
        //获取武器索引
        int weaponIndex = ope.fU.getIndexById(ope.fM.p.weaponIds, id);
        if (weaponIndex == -1)
        {
            Debug.Log("WeaponIds is Error! id:" + id + " index:" + weaponIndex);
            return;
        }

        // Example: weaponIndex 12 gives index 2, so shellMeshs[2] is used; only weaponIndex 10 to
        // 15 passes the range check below.
        int index = weaponIndex - 10;//前10把剑,换新枪只需减10
        if (index < 0 || index > 5)
        {
            Debug.Log("WeaponIds is Error! id:" + id + " index:" + weaponIndex + " index_:" + index);
            return;
        }

        //更换武器mesh
        weaponFilter.mesh = ope.fM.p.weaponMeshs[weaponIndex];
        shellFilter.mesh = shellMeshs[index];
        shell2Filter.mesh = shellMeshs[index];
    }

    public override void ShowShadow()
    {
        skinRen.BakeMesh(ope.meshs[ope.mI]);
        ope.weaponPoss[ope.mI] = weaponFilter.transform.position + offsetCopy;
        ope.weaponRots[ope.mI] = weaponFilter.transform.rotation;
        shellPoss[ope.mI] = shellFilter.transform.position + offsetCopy;
        shellRots[ope.mI] = shellFilter.transform.rotation;
        showKey[ope.mI] = shellRen.enabled;
        shell2Poss[ope.mI] = shell2Filter.transform.position + offsetCopy;
        shell2Rots[ope.mI] = shell2Filter.transform.rotation;

        ope.mI++;
        if (ope.mI >= 20) 
        {
            ope.mI = 0;
        }

        // No shadow is drawn until 15 calls have filled the buffer, so the slot read below already
        // holds recorded data.
        if (ope.shadowFrame >= 15)
        {
            // Reads the slot written 15 calls earlier: with ope.mI at 3 after the wrap, a is 3 -
            // 15 + 20 = 8.
            int a = ope.mI - 15;
            if (a < 0)
            {
                a += 20;
            }

            heroMeshCopy = ope.meshs[a];
            Graphics.DrawMesh(heroMeshCopy, transform.position + offsetCopy, quaCopy, heroMatCopy, gameObject.layer);
            Graphics.DrawMesh(weaponFilter.mesh, ope.weaponPoss[a], ope.weaponRots[a], weaponMatCopy, gameObject.layer);
            if (showKey[a])
            {
                Graphics.DrawMesh(shellFilter.mesh, shellPoss[a], shellRots[a], weaponMatCopy, gameObject.layer);
            }
            else 
            {
                Graphics.DrawMesh(shell2Filter.mesh, shell2Poss[a], shell2Rots[a], weaponMatCopy, gameObject.layer);
            }
        }
        ope.shadowFrame++;
    }

    public void ShowBul()
    {
        shellRen.enabled = true;
        shell2Filter.GetComponent<MeshRenderer>().enabled = false;
    }

    public void HideBul()
    {
        // The shell stays visible while bullets remain and is hidden only when the current count
        // reaches zero.
        int bulletCount = Static.Battle.LeftInfo.Current.Bullet;
        if (bulletCount == 0)
        {
            shellRen.enabled = false;
        }
    }

    public void ReloadStart() 
    {
        P = 2;
        shellRen.enabled = true;
    }
}
