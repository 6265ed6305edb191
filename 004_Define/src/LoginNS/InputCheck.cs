/*
 * Validates an input's text against a tree of rules and shows the result. A CheckFunc is either a
 * leaf, holding a localization code, a predicate and optional format parameters, or a group that
 * passes when all children pass (Need 0) or when at least Need children pass. Text renders the
 * tree as indented lines, each coloured by its own result. InputCheck holds one tree per field:
 * CheckInput caches the rendered text and the pass flag, UpdateMark swaps the sprite, and a press
 * shows the cached text in the shared CheckText tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class CheckFunc
{
    public int Need;
    public List<CheckFunc> List;
    public string Str_Code;
    public CheckValue Checkvalue;
    public string[] Params;
    public delegate bool CheckValue(string input);
    /// <summary>
    /// A non-null List marks a group node; Value, Text and ThisText branch on it.
    /// </summary>
    public CheckFunc(int need, List<CheckFunc> list)
    {
        Need = need;
        List = list;
    }
    public CheckFunc(string code, CheckValue value, string[] param = null)
    {
        Str_Code = code;
        Checkvalue = value;
        Params = param;
    }
    /// <summary>
    /// A Need 0 group evaluates every child without stopping early and passes only if all of them
    /// pass, so an empty group passes. A group with Need n passes when at least n children pass,
    /// for example 2 of 3.
    /// </summary>
    public bool Value(string input)
    {
        if (List != null)
        {
            if (Need == 0)
            {
                bool ok = true;
                for (int i = 0; i < List.Count; i++)
                {
                    ok &= List[i].Value(input);
                }
                return ok;
            }
            else
            {
                int correct = 0;
                for (int i = 0; i < List.Count; i++)
                {
                    if (List[i].Value(input))
                        correct++;
                }
                return correct >= Need;
            }
        }
        else
        {
            return Checkvalue(input);
        }
    }
    /// <summary>
    /// A node's own line gets a newline before it (after it in right-to-left), and the newlines in
    /// child text are widened with two spaces, so each nesting level indents by two more spaces.
    /// Callers strip the leading newline in left-to-right.
    /// </summary>
    public string Text(string input, bool nocolor)
    {
        if (List != null)
        {
            string text = Language.LefttoRight ? "\n" + ThisText(input, nocolor) : ThisText(input, nocolor) + "\n";
            for (int num = 0; num < List.Count; num++)
            {
                text += List[num].Text(input, nocolor).Replace("\n", Language.LefttoRight ? "\n  " : "  \n");
            }
            return text;
        }
        else
        {
            return Language.LefttoRight ? "\n" + ThisText(input, nocolor) : ThisText(input, nocolor) + "\n";
        }
    }
    private string ThisText(string input, bool nocolor)
    {
        if (List != null)
        {
            if (Need == 0)
            {
                // A group's heading is coloured by the whole group's result.
                return Color(Language.GetText("UI_InputCondition_All"), Value(input), nocolor);
            }
            else
            {
                return Color(string.Format(Language.GetText("UI_InputCondition_Part"), Need), Value(input), nocolor);
            }
        }
        else
        {
            string text = Language.GetText(Str_Code);
            if (Params != null)
            {
                text = string.Format(text, Params);
            }
            return Color(text, Value(input), nocolor);
        }
    }
    /// <summary>
    /// Wraps the string in a rich-text colour tag, with one colour for pass and another for fail;
    /// nocolor returns it untouched, which gives the neutral help list.
    /// </summary>
    public static string Color(string str, bool green, bool nocolor)
    {
        if (nocolor)
        {
            return str;
        }
        else
        {
            return string.Format("<color=#{0}>{1}</color>", green ? "28FF28" : "FF0000", str);
        }
    }
}

namespace LoginNS
{
    public class InputCheck : MonoBehaviour, IPointerDownHandler, IPointerExitHandler
    {
        [HideInInspector] public InputPart Parent;
        [HideInInspector] public Image Image;
        [HideInInspector] public RectTransform Rect;

        /// <summary>
        /// One tooltip shared by every check; it is set by CheckText.Init, so that must have run
        /// before the first press.
        /// </summary>
        [HideInInspector] public static CheckText CheckText;

        public static Sprite CheckPass { get { return MainLogin.AccountPanel.CheckPass; } }
        public static Sprite CheckFail { get { return MainLogin.AccountPanel.CheckFail; } }
        public static Sprite Help { get { return MainLogin.AccountPanel.Help; } }
        public CheckFunc CheckFunc;

        private string TempText;
        [HideInInspector] public bool TempPass;
        private bool Inited = false;
        public void Init()
        {
            if (!Inited)
            {
                Inited = true;
                Image = transform.GetChild(0).GetComponent<Image>();
                Rect = GetComponent<RectTransform>();
            }
        }
        /// <summary>
        /// Needs Init and CheckFunc set first. Shows the help mark and caches the rule list
        /// rendered for empty input without colour; TempPass is left unchanged.
        /// </summary>
        public void ResetCheck()
        {
            Image.sprite = Help;
            TempText = CheckFunc.Text(string.Empty, true).Substring(Language.LefttoRight ? 1 : 0);
        }
        public void UpdateMark()
        {
            Image.sprite = TempPass ? CheckPass : CheckFail;
        }
        /// <summary>
        /// Shows the text cached by the last ResetCheck or CheckInput; moving the pointer off the
        /// mark hides it.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            CheckText.Text.text = TempText;
            CheckText.UpdateUI();
            CheckText.gameObject.SetActive(true);
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            CheckText.gameObject.SetActive(false);
        }
        public void CheckInput(string input)
        {
            TempText = CheckFunc.Text(input, false).Substring(Language.LefttoRight ? 1 : 0);
            TempPass = CheckFunc.Value(input);
        }
    }
}
