using System;

/// <summary>
/// 选中的PVE玩法：模式、章节、关卡和难度（harder 0简单 1普通 2困难）
/// </summary>
[Serializable]
public class PveModelInfo
{
    public PveMode pveMode;
    public int chapter;
    public int mission;
    public int harder;
}
