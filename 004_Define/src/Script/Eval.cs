/*
 * Recursive-descent evaluator. Result parses from Or down through And, Compare, Sum, Product and
 * Unary to Primary, so each level binds tighter than the one above it, and values pass back up as
 * boxed double or bool. All levels share one pos cursor over text, and every operator test skips
 * whitespace first.
 */
using System;
using System.Globalization;

namespace Script
{
    /// <summary>
    /// 表达式求值：数字、true/false、括号、+ - * / %、比较 (&lt; &lt;= &gt; &gt;= == != =)、逻辑 (! &amp;&amp; ||)。
    /// 比较和逻辑运算得到 bool，算术得到 double。
    /// </summary>
    public class Eval
    {
        private readonly string text;
        private int pos;

        private Eval(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// A null expression becomes empty and then fails in Primary. Any text left after the top
        /// level raises a FormatException, so "1 2" is rejected.
        /// </summary>
        public static object Result(string expression)
        {
            Eval eval = new Eval(expression ?? string.Empty);
            object value = eval.Or();
            eval.SkipSpace();
            if (eval.pos < eval.text.Length)
            {
                throw new FormatException("Unexpected '" + eval.text[eval.pos] + "' in: " + expression);
            }
            return value;
        }

        private object Or()
        {
            // Both sides are always parsed, even when the left side already decides the result,
            // because the cursor must move past the right operand.
            object left = And();
            while (Accept("||"))
            {
                bool l = ToBool(left);
                bool r = ToBool(And());
                left = l || r;
            }
            return left;
        }

        private object And()
        {
            object left = Compare();
            while (Accept("&&"))
            {
                bool l = ToBool(left);
                bool r = ToBool(Compare());
                left = l && r;
            }
            return left;
        }

        private object Compare()
        {
            object left = Sum();
            while (true)
            {
                // '=' is treated the same as '=='. Operators chain left to right: "1 < 2 < 3"
                // becomes true < 3, which is 1 < 3 and so true.
                if (Accept("==") || Accept("=")) left = Equal(left, Sum());
                else if (Accept("!=")) left = !Equal(left, Sum());
                else if (Accept("<=")) left = ToNum(left) <= ToNum(Sum());
                else if (Accept(">=")) left = ToNum(left) >= ToNum(Sum());
                else if (Accept("<")) left = ToNum(left) < ToNum(Sum());
                else if (Accept(">")) left = ToNum(left) > ToNum(Sum());
                else return left;
            }
        }

        private object Sum()
        {
            object left = Product();
            while (true)
            {
                // Example: "1 + 2 * 3" gets 2 * 3 from Product first, so the sum is 7.
                if (Accept("+")) left = ToNum(left) + ToNum(Product());
                else if (Accept("-")) left = ToNum(left) - ToNum(Product());
                else return left;
            }
        }

        private object Product()
        {
            object left = Unary();
            while (true)
            {
                // Doubles never throw here: 1 / 0 yields infinity and 1 % 0 yields NaN.
                if (Accept("*")) left = ToNum(left) * ToNum(Unary());
                else if (Accept("/")) left = ToNum(left) / ToNum(Unary());
                else if (Accept("%")) left = ToNum(left) % ToNum(Unary());
                else return left;
            }
        }

        private object Unary()
        {
            if (Accept("!")) return !ToBool(Unary());
            // Unary operators nest through recursion, so "2 - -3" is 2 minus the unary -3, which
            // gives 5.
            if (Accept("-")) return -ToNum(Unary());
            if (Accept("+")) return ToNum(Unary());
            return Primary();
        }

        private object Primary()
        {
            SkipSpace();
            if (Accept("("))
            {
                object value = Or();
                if (!Accept(")")) throw new FormatException("Missing ')' in: " + text);
                return value;
            }
            if (AcceptWord("true")) return true;
            if (AcceptWord("false")) return false;
            // Digits and dots are taken together, so "1.2.3" reaches double.Parse whole and throws
            // there.
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
            // An exponent is kept only when digits follow it. For "2e", the cursor rewinds to the
            // e, which Result then reports as unexpected.
            if (pos > start && pos < text.Length && (text[pos] == 'E' || text[pos] == 'e'))
            {
                int mark = pos++;
                if (pos < text.Length && (text[pos] == '+' || text[pos] == '-')) pos++;
                if (pos < text.Length && char.IsDigit(text[pos])) { while (pos < text.Length && char.IsDigit(text[pos])) pos++; }
                else pos = mark;
            }
            if (pos == start) throw new FormatException("Operand expected at " + pos + " in: " + text);
            return double.Parse(text.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private void SkipSpace()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private bool Accept(string op)
        {
            SkipSpace();
            if (string.CompareOrdinal(text, pos, op, 0, op.Length) != 0) return false;
            // '=' and '<' '>' '!' must not take the first half of a two-char operator
            if (op.Length == 1 && pos + 1 < text.Length && text[pos + 1] == '=' && "=<>!".IndexOf(op[0]) >= 0) return false;
            pos += op.Length;
            return true;
        }

        private bool AcceptWord(string word)
        {
            if (string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            int end = pos + word.Length;
            // A letter or digit right after the word blocks the match, so "trueish" is not read as
            // true. The match ignores case, so TRUE works.
            if (end < text.Length && char.IsLetterOrDigit(text[end])) return false;
            pos = end;
            return true;
        }

        private static bool Equal(object a, object b)
        {
            // If either side is bool, both are compared as truth values, so "2 == true" is true.
            if (a is bool || b is bool) return ToBool(a) == ToBool(b);
            return ToNum(a) == ToNum(b);
        }

        private static double ToNum(object value)
        {
            // Only bool and double reach here, because those are the only values the levels
            // produce; true counts as 1 and false as 0.
            return value is bool ? ((bool)value ? 1 : 0) : (double)value;
        }

        private static bool ToBool(object value)
        {
            return value is bool ? (bool)value : (double)value != 0;
        }
    }
}
