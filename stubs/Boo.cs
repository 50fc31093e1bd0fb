// Stand-in for the Boo runtime (Boo.Lang.dll), which no registry serves: the one method the
// game's scripts call, joining two strings.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right) => left + right;
    }
}
