// Stand-in for the UnityScript runtime: its builtin functions that the scripts call.
using System.Globalization;

namespace UnityScript.Lang
{
    public class UnityBuiltins
    {
        public static int parseInt(string value)
        {
            return int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }
    }
}
