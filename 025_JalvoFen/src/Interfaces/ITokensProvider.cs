/*
 * Declares a write-only Callback property that accepts an Action taking an AuthenticationInfo.
 */
using System;
using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.Interfaces
{
    /// <summary>
    /// ITokensProvider
    /// </summary>
    public interface ITokensProvider
    {
        Action<AuthenticationInfo> Callback { set; }
    }
}
