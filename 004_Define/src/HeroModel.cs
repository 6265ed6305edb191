/// <summary>
/// Plain data holder for one hero's settings: health, attack, movement and bullet speeds, skill
/// timing and charge times, aiming angles and line lengths, and the lines of text the hero can say.
/// </summary>
public class HeroModel
{
    public string name;

    public int maxHP;
    public int att;

    public float speed;
    public int bulNum;
    public float[] bulSpeeds = new float[3];

    public float skillCD;
    public float skillDuration;
    public int skillAmount;
    public bool accumulated;
    public float[] acmTimes = new float[3];

    public float length;
    public float fireAngleMid;
    public float fireAngleUp;
    public float fireAngleDown;
    public float lengthMid;
    public float lengthUp;
    public float lengthDown;
    public float maxAngleOffset;

    public string[] mockWords;
    public string[] pityWords;
    public string[] deadWords;
    public string[] winWords;
    public string[] headShootWords;
}
