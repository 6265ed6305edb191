/*
 * Saves login accounts in PlayerPrefs and reads them back: a numbered list of normal accounts, one
 * visitor slot, and the selected account. Normal accounts live under "0_account", "0_password",
 * "1_account" and so on, with "allUserLength" holding how many there are. The visitor is kept
 * under its own keys, with "visiterLength" set to 1 once a visitor exists, and
 * GetAllUserAndVisiterMsg puts the visitor ahead of the normal accounts.
 */
using UnityEngine;

public static class LocalUserData  {

    /// <summary>
    ///游戏账号密码
    /// </summary>
    /// <param name="account">账号</param>
    /// <param name="password">密码</param>
    public static void AddUserMsg(string account,string password)
    {
        // The stored count doubles as the next free index, so the first account goes to
        // "0_account" and the count becomes 1; the same account added twice gets two entries.
        int allUserLength = PlayerPrefs.GetInt("allUserLength");
        PlayerPrefs.SetString(allUserLength + "_account", account);
        PlayerPrefs.SetString(allUserLength + "_password", password);
        PlayerPrefs.SetInt("allUserLength", ++allUserLength);
    }

    public static LocalAccountAndPassword[] GetAllUserMsg()
    {
        int allUserLength = PlayerPrefs.GetInt("allUserLength");
        // Returns null rather than an empty array when no account has been stored.
        if (allUserLength == 0) return null;
        LocalAccountAndPassword[] data = new LocalAccountAndPassword[allUserLength];
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = new LocalAccountAndPassword();
            data[i].localAccount = PlayerPrefs.GetString(i + "_account");
            data[i].localPassword = PlayerPrefs.GetString(i + "_password");
        }
        return data;
    }
    /// <summary>
    /// 取得所有账号密码
    /// </summary>
    /// <returns></returns>
    public static LocalAccountAndPassword[] GetAllUserAndVisiterMsg()
    {
        int visiterLength = PlayerPrefs.GetInt("visiterLength");
        int allUserLength = PlayerPrefs.GetInt("allUserLength");
        int allLength = visiterLength + allUserLength;
        //过客需在后续上调用GetVisiterMsg
        LocalAccountAndPassword[] data=new LocalAccountAndPassword[allLength];
        // With one visitor and two accounts the array has length 3: the visitor at 0, then
        // accounts 0 and 1 at positions 1 and 2.
        if (visiterLength == 1)
        {
            for (int i = 0; i < allLength; i++)
            {
                if (i == 0)
                {
                    data[0] = GetVisiterMsg();
                }
                else
                {
                   
                    // Reads the whole account list again from PlayerPrefs on each pass and takes
                    // the entry shifted down by one for the visitor slot.
                    data[i] = GetAllUserMsg()[i-1];
                }
            }
        }
        else if (visiterLength == 0)
        {
            // Replaces the preallocated array, so the result is null when there is no visitor and
            // no account.
            data = GetAllUserMsg();
        }
       
        return data;
    }

    /// <summary>
    /// 存储过客用户
    /// </summary>
    /// <param name="account"></param>
    /// <param name="password"></param>
    public static void SetVisiterMsg(string account,string password)
    {
        PlayerPrefs.SetString("visiter_account", account);
        PlayerPrefs.SetString("visiter_password", password);
        // There is only one visitor slot, so a new visitor overwrites the old one and the count
        // stays at 1.
        PlayerPrefs.SetInt("visiterLength", 1);
    }

    public static LocalAccountAndPassword GetVisiterMsg()
    {
        LocalAccountAndPassword mAccountAndPaswword=new LocalAccountAndPassword();
        mAccountAndPaswword.localAccount = PlayerPrefs.GetString("visiter_account");
        mAccountAndPaswword.localPassword = PlayerPrefs.GetString("visiter_password");
        return mAccountAndPaswword;
    }

    public static void SetSelectedMsg(string account,string password)
    {
        PlayerPrefs.SetString("selected_account", account);
        PlayerPrefs.SetString("selected_password", password);
    }

    public static LocalAccountAndPassword GetSelectedMsg()
    {
        LocalAccountAndPassword mAccountAndPaswword = new LocalAccountAndPassword();
        mAccountAndPaswword.localAccount= PlayerPrefs.GetString("selected_account");
        mAccountAndPaswword.localPassword = PlayerPrefs.GetString("selected_password");
        // If nothing was selected, both fields come back as empty strings, the PlayerPrefs
        // default.
        return mAccountAndPaswword;
    }

}
public class LocalAccountAndPassword
{
    public string localAccount;
    public string localPassword;
}
