/// <summary>
/// Reward row for one achievement. Init converts the gold, ruby and fame strings to ints, leaving
/// each int at zero when its string is null.
/// </summary>
public class AchieveReward {
    public string GoldCoin;
    public int CoinInt;
    public string Ruby;
    public int RubyInt;
    public string Fame;
    public int FameInt;
    public string Box;
    public string Title;
    public string Tower;
    public string Skin;
    public string Weapon;
    public string Prop;
    public string Hero;

    public void Init(){
        if(GoldCoin!=null)
            CoinInt = int.Parse(GoldCoin);
        if(Ruby!=null)
            RubyInt = int.Parse(Ruby);
        if(this.Fame!=null)
            FameInt = int.Parse(this.Fame);
    }
}
