using System;
using System.Globalization;

namespace GeneralClass
{
    /// <summary>
    /// Tolerant conversions: null, DBNull, empty or unreadable values give the type's empty value
    /// (0, false, '\0', "", DateTime.MinValue) instead of throwing. Text is read in the current
    /// culture first and then in the invariant culture.
    /// </summary>
    public static class BrironexConvert
    {
        /// <summary>
        /// Convert.ToString formats with the current culture, so a number's text follows that
        /// culture's separators.
        /// </summary>
        public static string ToString(object Value)
        {
            if (Value == null || Value == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(Value);
        }

        public static bool ToBoolean(this object Value)
        {
            if (Value == null || Value == DBNull.Value)
            {
                return false;
            }
            if (Value is bool)
            {
                return (bool)Value;
            }
            string Text = ToString(Value).Trim();
            bool Result;
            if (bool.TryParse(Text, out Result))
            {
                return Result;
            }
            // Reached only when bool.TryParse rejects the text; N or NO are not listed here, fall
            // through to the number test and give false.
            switch (Text.ToUpperInvariant())
            {
                case "Y":
                case "YES":
                case "T":
                    return true;
            }
            decimal Number;
            // Any other text is true only when it reads as a nonzero number: "2" or "-1" give
            // true, while "0" and "abc" give false.
            return TryDecimal(Value, out Number) && Number != 0;
        }

        public static decimal ToDecimal(object Value)
        {
            decimal Number;
            return TryDecimal(Value, out Number) ? Number : 0;
        }

        public static double ToDouble(object Value)
        {
            if (Value is double || Value is float)
            {
                double Number = Convert.ToDouble(Value);
                // A float is widened to double; NaN and infinities become 0, so callers never
                // receive them.
                return double.IsNaN(Number) || double.IsInfinity(Number) ? 0 : Number;
            }
            // Text is parsed as double directly, so numbers beyond decimal's range still read;
            // other types take the decimal path below.
            string Text = Value is string ? ((string)Value).Trim() : null;
            double Parsed;
            if (Text != null && (double.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out Parsed)
                || double.TryParse(Text, NumberStyles.Any, CultureInfo.InvariantCulture, out Parsed)))
            {
                return Parsed;
            }
            return (double)ToDecimal(Value);
        }

        public static long ToInt64(this object Value)
        {
            decimal Number;
            // The range test avoids an OverflowException. Convert.ToInt64 rounds half to even, so
            // 2.5 gives 2 and 3.5 gives 4.
            if (!TryDecimal(Value, out Number) || Number > long.MaxValue || Number < long.MinValue)
            {
                return 0;
            }
            return Convert.ToInt64(Number);
        }

        public static int ToInt32(object Value)
        {
            long Number = ToInt64(Value);
            // An out-of-range value gives 0 rather than a wrapped one: 3000000000 gives 0.
            return Number > int.MaxValue || Number < int.MinValue ? 0 : (int)Number;
        }

        public static short ToInt16(object Value)
        {
            long Number = ToInt64(Value);
            return Number > short.MaxValue || Number < short.MinValue ? (short)0 : (short)Number;
        }

        /// <summary>
        /// The first character of the value's text; '\0' for an empty value.
        /// </summary>
        public static char ToChar(object Value)
        {
            if (Value is char)
            {
                return (char)Value;
            }
            string Text = ToString(Value);
            // The text is not trimmed, so a leading space is returned as the character.
            return Text.Length > 0 ? Text[0] : '\0';
        }

        public static DateTime ToDateTime(object Value)
        {
            if (Value is DateTime)
            {
                return (DateTime)Value;
            }
            string Text = ToString(Value).Trim();
            DateTime Result;
            // An ambiguous day/month text is read in the current culture's order; the invariant
            // culture reads only what the current one rejects.
            if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out Result)
                || DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out Result))
            {
                return Result;
            }
            return DateTime.MinValue;
        }

        public static string ToBase64String(byte[] Value)
        {
            return Value == null ? "" : Convert.ToBase64String(Value);
        }

        /// <summary>
        /// The bytes of a base64 text; an empty array for an empty or malformed text.
        /// </summary>
        public static byte[] FromBase64String(string Value)
        {
            try
            {
                // Null or all-whitespace text gives an empty array, never null; other text is
                // trimmed before decoding.
                return string.IsNullOrWhiteSpace(Value) ? new byte[0] : Convert.FromBase64String(Value.Trim());
            }
            catch (FormatException)
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Reads a number from a numeric value, a bool (1/0), or text (a char counts as text).
        /// </summary>
        private static bool TryDecimal(object Value, out decimal Number)
        {
            Number = 0;
            if (Value == null || Value == DBNull.Value)
            {
                return false;
            }
            if (Value is bool)
            {
                // true counts as 1 and false as 0, so ToBoolean and the integer readers agree on
                // bools.
                Number = (bool)Value ? 1 : 0;
                return true;
            }
            if (Value is string || Value is char)
            {
                // NumberStyles.Any accepts grouping, currency symbols and parentheses, so
                // "(1,200)" reads as -1200 in a culture that groups with commas.
                string Text = Value.ToString().Trim();
                return decimal.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out Number)
                    || decimal.TryParse(Text, NumberStyles.Any, CultureInfo.InvariantCulture, out Number);
            }
            try
            {
                Number = Convert.ToDecimal(Value, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is FormatException)
            {
                // The value's text goes back through the string branch, so this retry runs once.
                return TryDecimal(Convert.ToString(Value), out Number);
            }
        }
    }
}
