/*
 * Serializable exception type that carries only a message, which it hands straight to the base
 * Exception.
 */
using Perforce.P4;
using System;

namespace Perforce.Helper
{
    [Serializable]
    public class P4HelperException : Exception
    {
        public P4HelperException(String msg) : base(msg) { }
    }
}
