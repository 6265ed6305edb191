/*
 * Two packed byte percentages, Base and Slope, that scale a weapon's base and slope attack terms,
 * so attack grows linearly with the passed value.
 */
using System.Runtime.InteropServices;


namespace Define
{
    [StructLayout(LayoutKind.Explicit)]
    public struct BaseAtk
    {
        [FieldOffset(0)]
        public byte Base;
        [FieldOffset(1)]
        public byte Slope;

        public float GetAtk(HeroType type,string name,float value) {
            // The weapon record is found by hero type, then by mapping the weapon name to its
            // index for that type.
            var o = Data.Weapons[type][Data.WeaponStringDic[type][name]].Value;
            // E.g. Base 50 adds half of P_BaseAtk_BR to P_BaseAtk_B, and Slope 50 adds half of
            // P_BaseAtk_SR to the per-value rate.
            return o.P_BaseAtk_B + Base/100f * o.P_BaseAtk_BR + (o.P_BaseAtk_S + o.P_BaseAtk_SR * Slope/100f) * value;
        }
    }
}
