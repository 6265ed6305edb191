/// <summary>
/// 小怪碰撞体的形状：矩形用 width/heigh 半宽高，圆形用 radius
/// </summary>
public enum ColliderType
{
    Rect,//矩形
    Circle,//圆形
}
