/// <summary>
/// Cycles through a list of frames, which are either the characters of one string or several
/// strings, and returns the next frame each time Next is read. In tide mode the index runs forward
/// and then back instead of wrapping to the start.
/// </summary>
public class ASCII_Anim
{
    bool Char;

    string chars;

    string[] strings;

    int max, current = -1;

    bool Tide;

    public ASCII_Anim(bool tide, string str, params string[] strs)
    {
        Tide = tide;
        // When only one string is passed, each of its characters becomes a frame.
        if (strs.Length == 0)
        {
            Char = true;
            chars = str;
            max = chars.Length;
        }
        else
        {
            Char = false;
            strings = new string[1 + strs.Length];
            strings[0] = str;
            for (int a = 0; a < strs.Length; a++)
            {
                strings[a + 1] = strs[a];
            }
            max = strings.Length;
        }
    }

    public int NextIndex
    {
        get
        {
            current++;
            if (Tide)
            {
                // The index ping-pongs with a period of max-1 steps. With max 4, current 0,1,2
                // gives 0,1,2 and current 3,4,5 gives 3,2,1, so the sequence is 0,1,2,3,2,1,0,1,…
                if ((current / (max - 1)) % 2 == 0)
                {
                    return current % (max - 1);
                }
                else
                {
                    return max - (current % (max - 1)) - 1;
                }
            }
            else
            {
                return current % max;
            }
        }
    }

    public string Next
    {
        get
        {
            return Char ? chars[NextIndex].ToString() : strings[NextIndex];
        }
    }
}
