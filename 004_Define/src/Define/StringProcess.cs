/*
 * Fits text into a width measured with Override.Tlength. Cut splits text into lines and wraps each
 * one, Chop shortens a string and pads the cut with underscores, and ChopDown keeps only the part
 * that fits from the left or the right end. Each of them measures the characters one at a time and
 * adds up their widths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Define
{
    public class StringProcess
   {
       public static Encoding Encoding = Encoding.UTF8;
 
        public static string[] Cut(string Msg, int Width)
        {
            // The split is on each newline character separately, so where the newline is "\r\n" an
            // empty piece appears between the two characters; the check below drops it, along with
            // any blank lines.
            string[] s = Msg.Split(Environment.NewLine.ToCharArray());
            List<string> list = new List<string>();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != String.Empty)
                    list.AddRange(Cut_(s[i], Width).ToList());
            }
            return list.ToArray();
        }
        static string[] Cut_(string Msg, int Width)
        {
            List<StringBuilder> sbs = new List<StringBuilder> { new StringBuilder(String.Empty, Width * 2) };
            int width = 0;
            for (int i = 0; i < Msg.Length; i++)
            {
                var count = Override.Tlength(Msg[i].ToString());
                // This is a greedy wrap: a new piece starts when the next character would push the
                // width past Width. If every character measures 1 and Width is 3, "abcde" gives
                // "abc" and "de".
                if (width + count > Width)
                {
                    width = 0;
                    sbs.Add(new StringBuilder(String.Empty, Width * 2));
                }
                sbs[sbs.Count - 1].Append(Msg[i]);
                width += count;
            }

            List<string> s = new List<string>();
            for (int i = 0; i < sbs.Count; i++)
            {
                s.Add(sbs[i].ToString());
            }
            return s.ToArray();
        }
        public static string Chop(string Msg, int Width)
        {
            int width = Override.Tlength(Msg);
            if (width <= Width)
                return Msg;

            int w = 0;
            for (int i = 0; i < Msg.Length; i++)
            {
                var count = Override.Tlength(Msg[i].ToString());
                // Stopping at Width - 1 leaves room for at least one underscore. If each character
                // measures 1, Width 5 turns "abcdefg" into "abcd" plus "_" (5 - 4).
                if (w + count > Width - 1)
                {
                    return Msg.Substring(0, i) + new string('_', Width - w);
                }
                w += count;
            }
            return Msg;
        }
        public static string ChopDown(string Msg, int Width, bool CutRight)
        {
            if (Msg == null)
                return String.Empty;
            if (Override.Tlength(Msg) <= Width)
                return Msg;
            string resever = Msg;
            string result = Msg;
            // To keep the right end, the string is reversed, cut from the front, and reversed back
            // at the end.
            if (!CutRight)
                resever = Reverse(Msg);
            int w = 0;
            for (int i = 0; i < resever.Length; i++)
            {
                var count = Override.Tlength(resever[i].ToString());
                if (w + count > Width)
                {
                    Debug.Log(i + "  " + resever.Length);
                    result = resever.Substring(0, i);
                    break;
                }

                w += count;
            }
            if (CutRight)
                return result;
            return Reverse(result);
        }
        public static string Reverse(string msg)
        {
            char[] charArray = msg.ToCharArray();
            Array.Reverse(charArray);

            return new string(charArray);
        }

   }
}
