/// <summary>
/// Prop kinds valued 0 to 6, as the member comments number them.
/// </summary>
public enum Prop
{ 
    //0
    super_cube,
    //1
    enhanced_chip,
    //2
    reset_crystal,
    //3
    magic_stone,
    //4
    Liquid_metal_1,
    //5
    Liquid_metal_2,
    //6
    Liquid_metal_3
}
