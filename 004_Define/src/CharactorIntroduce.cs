/// <summary>
/// Holds a character's name, introduction text and skill text, all set together by the constructor.
/// </summary>
public class CharactorIntroduce
{
    public CharactorIntroduce(string name,string introduce,string skill)
    {
        this.name = name;
        this.introduce = introduce;
        this.skill = skill;
    }
    //角色名字
    public string name { get; set; }
    //角色介绍
    public string introduce { get; set; }
    //角色技能
    public string skill { get; set; }
}
