// Stand-in for the obfuscator's runtime that the program's code calls (am.jk, q.ff). The real
// runtime can't be had, and the hidden targets behind its ids are not decoded: am.jk() has
// nothing to prepare, and q.ff resolves no hidden id and returns null (for the assembly-resolve
// handler, null means "not resolved"; for the client's body, the call just returns).

internal static class am
{
    /// <summary>
    /// Prepares the runtime before the first hidden call. The stand-in has nothing to prepare.
    /// </summary>
    internal static void jk()
    {
    }
}

internal static class q
{
    /// <summary>
    /// Calls the hidden target with the given id on target with args. The stand-in resolves no
    /// id, so nothing is called and the result is null.
    /// </summary>
    internal static object ff(int id, object target, object[] args)
    {
        return null;
    }
}
