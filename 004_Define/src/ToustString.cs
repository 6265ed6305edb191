/// <summary>
/// 登录、注册提示文本，按当前语言取 "Toust_" + 名字 对应的多语言文本
/// </summary>
public static class ToustString
{
    /// <summary>
    /// Each getter looks its text up on every read instead of caching it, so a language change
    /// shows at the next read. The key is the property name with "Toust_" in front.
    /// </summary>
    public static string Login_Account_NoExist { get { return Multilingual.GetLanguage("Toust_Login_Account_NoExist"); } }
    public static string Login_Password_Error { get { return Multilingual.GetLanguage("Toust_Login_Password_Error"); } }
    public static string Login_Account_Online { get { return Multilingual.GetLanguage("Toust_Login_Account_Online"); } }
    public static string Login_Account_Lock { get { return Multilingual.GetLanguage("Toust_Login_Account_Lock"); } }
    /// <summary>
    /// Register texts follow the same rule; for example, Register_Account_Exist reads
    /// "Toust_Register_Account_Exist".
    /// </summary>
    public static string Register_Account_Exist { get { return Multilingual.GetLanguage("Toust_Register_Account_Exist"); } }
    public static string Register_Account_Illegal { get { return Multilingual.GetLanguage("Toust_Register_Account_Illegal"); } }
    public static string Register_Password_Illegal { get { return Multilingual.GetLanguage("Toust_Register_Password_Illegal"); } }
    public static string Register_Database_Busy { get { return Multilingual.GetLanguage("Toust_Register_Database_Busy"); } }
    public static string Register_Table_Repari { get { return Multilingual.GetLanguage("Toust_Register_Table_Repari"); } }
    public static string Register_Success { get { return Multilingual.GetLanguage("Toust_Register_Success"); } }
}
