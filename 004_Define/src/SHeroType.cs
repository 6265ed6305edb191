/*
 * Hero kinds written to JSON as names; values run 0 to 9, then Summary is set to 255.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
[JsonConverter(typeof(StringEnumConverter))]
public enum SHeroType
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
    Qigong,
    Summary = 255
}
