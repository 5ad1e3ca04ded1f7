// Stands in for the Visual Basic runtime's helpers (Microsoft.VisualBasic.dll), namespace
// Microsoft.VisualBasic.CompilerServices: only the members that RC_API_dotNet's Poll.cs calls,
// each following Visual Basic's documented behaviour.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Operators
    {
        // What Visual Basic's Option Compare Text ignores.
        internal const CompareOptions TextCompareOptions =
            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

        // Nothing compares as ""; binary compares character codes, text compares by the current culture
        // ignoring case. Answers -1, 0 or 1.
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            Left = Left ?? "";
            Right = Right ?? "";
            int result = TextCompare
                ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, TextCompareOptions)
                : string.CompareOrdinal(Left, Right);
            return Math.Sign(result);
        }
    }

    public static class Conversions
    {
        // CStr: Nothing stays Nothing, Boolean gives "True"/"False", numbers are written in the current culture.
        public static string ToString(object Value)
        {
            if (Value == null)
                return null;
            if (Value is string)
                return (string)Value;
            IConvertible convertible = Value as IConvertible;
            if (convertible == null)
                throw new InvalidCastException("Conversion from type '" + Value.GetType().Name + "' to type 'String' is not valid.");
            return convertible.ToString(CultureInfo.CurrentCulture);
        }

        public static string ToString(char Value)
        {
            return Value.ToString();
        }

        // A number as Visual Basic reads one from text: surrounding blanks allowed, &H/&O for
        // hexadecimal/octal, else sign, digits, group and decimal separators, currency sign and exponent
        // of the current culture.
        internal static bool TryParseNumber(string text, out double number)
        {
            number = 0;
            if (text == null)
                return false;
            string s = text.Trim();
            if (s.Length > 2 && s[0] == '&')
            {
                char kind = char.ToUpperInvariant(s[1]);
                int radix = kind == 'H' ? 16 : kind == 'O' ? 8 : 0;
                if (radix != 0)
                {
                    try
                    {
                        number = Convert.ToInt64(s.Substring(2), radix);
                        return true;
                    }
                    catch (FormatException) { return false; }
                    catch (ArgumentException) { return false; }
                    catch (OverflowException) { return false; }
                }
            }
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol,
                CultureInfo.CurrentCulture, out number);
        }
    }

    public static class ProjectData
    {
        // The error of the running handler, per thread, as Visual Basic's Err object holds it.
        [ThreadStatic]
        private static Exception currentError;

        public static void SetProjectError(Exception ex)
        {
            currentError = ex;
        }

        public static void ClearProjectError()
        {
            currentError = null;
        }
    }
}
