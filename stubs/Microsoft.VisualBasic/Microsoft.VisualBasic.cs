// Stands in for the Visual Basic runtime (Microsoft.VisualBasic.dll), namespace Microsoft.VisualBasic:
// only the members that RC_API_dotNet's Poll.cs calls, each following Visual Basic's documented behaviour.
// Debian's Mono ships no Microsoft.VisualBasic.dll, and the NuGet package lacks these members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod
    {
        Binary = 0,
        Text = 1
    }

    // Bit layout as in Visual Basic: buttons in the low 3 bits, icon in 16..64, default button in 256/512.
    [Flags]
    public enum MsgBoxStyle
    {
        OkOnly = 0
    }

    public enum MsgBoxResult
    {
        Ok = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }

    public static class Strings
    {
        // The character codes above 127 go through the current culture's ANSI code page, as Visual Basic does.
        private static Encoding AnsiEncoding()
        {
            try { return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage); }
            catch (Exception) { return null; }
        }

        public static int Asc(string String)
        {
            if (string.IsNullOrEmpty(String))
                throw new ArgumentException("Argument 'String' cannot be Nothing or empty.", "String");
            char c = String[0];
            if (c < 128)
                return c;
            Encoding ansi = AnsiEncoding();
            if (ansi == null)
                return c;
            byte[] bytes = ansi.GetBytes(new[] { c });
            if (bytes.Length == 1)
                return bytes[0];
            return (short)((bytes[0] << 8) | bytes[1]);
        }

        public static char Chr(int CharCode)
        {
            if (CharCode < -32768 || CharCode > 65535)
                throw new ArgumentException("Argument 'CharCode' must be within the range of -32768 to 65535.", "CharCode");
            if (CharCode >= 0 && CharCode < 128)
                return (char)CharCode;
            int code = CharCode & 0xFFFF;
            Encoding ansi = AnsiEncoding();
            if (ansi == null)
                return (char)code;
            byte[] bytes = code <= 0xFF ? new[] { (byte)code } : new[] { (byte)(code >> 8), (byte)code };
            char[] chars = ansi.GetChars(bytes);
            if (chars.Length != 1)
                throw new ArgumentException("Argument 'CharCode' is not a valid character code.", "CharCode");
            return chars[0];
        }

        public static string Space(int Number)
        {
            if (Number < 0)
                throw new ArgumentException("Argument 'Number' must be greater or equal to zero.", "Number");
            return new string(' ', Number);
        }

        public static string Left(string str, int Length)
        {
            if (Length < 0)
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
            if (str == null)
                return "";
            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        // 1-based; 0 when String2 is not found, when String1 is empty or when Start lies past its end;
        // Start when String2 is empty.
        public static int InStr(int Start, string String1, string String2, CompareMethod Compare)
        {
            if (Start < 1)
                throw new ArgumentException("Argument 'Start' must be greater than zero.", "Start");
            if (string.IsNullOrEmpty(String1) || Start > String1.Length)
                return 0;
            if (string.IsNullOrEmpty(String2))
                return Start;
            int found = IndexOf(String1, String2, Start - 1, Compare);
            return found < 0 ? 0 : found + 1;
        }

        // Limit -1 (or below 1) gives every substring; else at most Limit, the last holding the rest.
        public static string[] Split(string Expression, string Delimiter, int Limit, CompareMethod Compare)
        {
            if (string.IsNullOrEmpty(Expression))
                return new[] { "" };
            if (string.IsNullOrEmpty(Delimiter) || Limit == 1)
                return new[] { Expression };
            var parts = new List<string>();
            int from = 0;
            while (Limit < 1 || parts.Count < Limit - 1)
            {
                int at = IndexOf(Expression, Delimiter, from, Compare);
                if (at < 0)
                    break;
                parts.Add(Expression.Substring(from, at - from));
                from = at + Delimiter.Length;
            }
            parts.Add(Expression.Substring(from));
            return parts.ToArray();
        }

        // Removes leading and trailing spaces; Nothing gives "".
        public static string Trim(string str)
        {
            return str == null ? "" : str.Trim(' ');
        }

        private static int IndexOf(string text, string value, int start, CompareMethod compare)
        {
            if (compare == CompareMethod.Binary)
                return text.IndexOf(value, start, StringComparison.Ordinal);
            return CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, value, start, Operators.TextCompareOptions);
        }
    }

    public static class Conversion
    {
        // Reads the number at the start of the string: blanks, tabs and line feeds are ignored, &H and &O
        // prefixes give hexadecimal and octal, '.' is the decimal separator, reading stops at the first
        // character that cannot belong to the number; no number gives 0.
        public static double Val(string InputStr)
        {
            if (InputStr == null)
                return 0;
            var sb = new StringBuilder(InputStr.Length);
            foreach (char c in InputStr)
                if (c != ' ' && c != '\t' && c != '\n')
                    sb.Append(c);
            string s = sb.ToString();

            if (s.Length >= 2 && s[0] == '&')
            {
                char kind = char.ToUpperInvariant(s[1]);
                int radix = kind == 'H' ? 16 : kind == 'O' ? 8 : 0;
                if (radix != 0)
                {
                    long value = 0;
                    for (int i = 2; i < s.Length; i++)
                    {
                        int digit = DigitValue(s[i]);
                        if (digit < 0 || digit >= radix)
                            break;
                        value = unchecked(value * radix + digit);
                    }
                    return value;
                }
            }

            var number = new StringBuilder();
            int p = 0;
            if (p < s.Length && (s[p] == '+' || s[p] == '-'))
                number.Append(s[p++]);
            while (p < s.Length && s[p] >= '0' && s[p] <= '9')
                number.Append(s[p++]);
            if (p < s.Length && s[p] == '.')
            {
                number.Append(s[p++]);
                while (p < s.Length && s[p] >= '0' && s[p] <= '9')
                    number.Append(s[p++]);
            }
            if (p < s.Length && "eEdD".IndexOf(s[p]) >= 0)
            {
                int q = p + 1;
                string sign = "";
                if (q < s.Length && (s[q] == '+' || s[q] == '-'))
                    sign = s[q++].ToString();
                int digitsStart = q;
                while (q < s.Length && s[q] >= '0' && s[q] <= '9')
                    q++;
                if (q > digitsStart)
                    number.Append('E').Append(sign).Append(s, digitsStart, q - digitsStart);
            }
            double result;
            return double.TryParse(number.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        private static int DigitValue(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'a' && c <= 'f') return c - 'a' + 10;
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            return -1;
        }
    }

    public static class Versioned
    {
        // True for numeric and Boolean values, and for a Char or String that converts to a number.
        public static bool IsNumeric(object Expression)
        {
            if (Expression == null)
                return false;
            if (Expression is char || Expression is string)
            {
                double ignored;
                return Conversions.TryParseNumber(Expression.ToString(), out ignored);
            }
            switch (Convert.GetTypeCode(Expression))
            {
                case TypeCode.Boolean:
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }

    public static class Interaction
    {
        // Shows a message box; the style's bits carry buttons, icon and default button as Windows Forms' enums do.
        // Without a title the application's name is the caption.
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons, object Title)
        {
            int style = (int)Buttons;
            string caption = Title == null ? ApplicationTitle() : Conversions.ToString(Title);
            DialogResult answer = MessageBox.Show(
                Conversions.ToString(Prompt) ?? "",
                caption ?? "",
                (MessageBoxButtons)(style & 0x7),
                (MessageBoxIcon)(style & 0x70),
                (MessageBoxDefaultButton)(style & 0x300));
            return (MsgBoxResult)(int)answer;
        }

        private static string ApplicationTitle()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry == null ? AppDomain.CurrentDomain.FriendlyName : entry.GetName().Name;
        }
    }
}
