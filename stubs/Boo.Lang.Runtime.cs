// Stand-in for Boo's runtime helper, which the scripts converted from UnityScript call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
