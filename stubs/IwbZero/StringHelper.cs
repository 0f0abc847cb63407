// Stand-in for the string and enum helpers of IwbZero (the maker's framework, not to be had):
// the conversions that the record-id numbering calls.
using System;
using System.Globalization;

namespace IwbZero.ToolCommon.StringModel
{
    public static class StringHelper
    {
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static string LeftPad(this int value, int length, string pad)
        {
            return value.ToString(CultureInfo.InvariantCulture).PadLeft(length, pad[0]);
        }

        public static decimal ValD(this string value)
        {
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var result) ? result : 0;
        }

        public static int ValI(this string value)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : 0;
        }

        public static DateTime StrToDt(this string value)
        {
            return DateTime.TryParse(value, out var result) ? result : DateTime.MinValue;
        }

        public static T GetEnumByName<T>(this string name) where T : struct
        {
            return Enum.TryParse(name, out T result) ? result : default(T);
        }
    }

    public static class EnumHelper
    {
        public static int ToInt(Enum value)
        {
            return Convert.ToInt32(value);
        }
    }
}
