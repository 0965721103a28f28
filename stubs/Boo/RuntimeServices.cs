// Stand-in for the Boo language runtime: the operator helpers that compiled scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // String concatenation; null reads as "", numbers are written in the invariant culture.
        public static string op_Addition(object left, object right)
        {
            return Text(left) + Text(right);
        }

        // Numbers compare by value whatever their type (2 equals 2.0); anything else with Equals.
        public static bool EqualityOperator(object left, object right)
        {
            if (IsNumber(left) && IsNumber(right))
            {
                return Convert.ToDouble(left, CultureInfo.InvariantCulture) == Convert.ToDouble(right, CultureInfo.InvariantCulture);
            }
            return Equals(left, right);
        }

        public static int UnboxInt32(object value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static float UnboxSingle(object value)
        {
            return Convert.ToSingle(value, CultureInfo.InvariantCulture);
        }

        private static string Text(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool IsNumber(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.SByte: case TypeCode.Byte:
                case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return !(value is Enum);
                default:
                    return false;
            }
        }
    }
}
