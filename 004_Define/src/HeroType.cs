/*
 * Hero kinds written to JSON as names by StringEnumConverter; Qigong is 9.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
[JsonConverter(typeof(StringEnumConverter))]
public enum HeroType
{
    Sniper,
    Revolver,
    Bazooka,
    Ninjia,
    Firemagic,
    Bowman,
    Police,
    Blackman,
    Clown,
    Qigong
}
