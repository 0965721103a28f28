// Stand-in for the Boo language runtime: the print builtin, written to the engine's log.
namespace Boo.Lang
{
    public static class Builtins
    {
        public static void print(object value)
        {
            UnityEngine.Debug.Log(value);
        }
    }
}
