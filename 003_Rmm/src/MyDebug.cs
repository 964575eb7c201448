/*
 * Debug helpers whose call sites are removed at compile time unless DEBUG is defined.
 */
using System.Diagnostics;

namespace Rmm
{
    class MyDebug
    {
        [Conditional("DEBUG")]
        internal static void OutBox(string message)
        {
        }

        [Conditional("DEBUG")]
        internal static void Assert(bool condition)
        {
            Debug.Assert(condition);
        }
    }
}
