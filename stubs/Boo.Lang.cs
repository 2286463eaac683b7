// Stand-in for Boo's runtime, which no registry serves: only the member that src/ calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right)
        {
            return left + right;
        }
    }
}
