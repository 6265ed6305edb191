/*
 * Only attaches and initializes a CreatePliceBullet component; the per-frame and break hooks are
 * empty.
 */
using UnityEngine;
public class PoliceCharacter : HeroCharacter {

    public PoliceCharacter(ShootBehaviour sb):base(sb) {
        sb.gameObject.AddComponent<CreatePliceBullet>().Init(sb);
    }



    public override void ApplyCharacter() {
        
    }


    public override void BreakCharacter() {

    }
}
