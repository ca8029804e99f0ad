// Stand-in for the maker's ExceptionExtensionProject library, which no registry serves:
// only the one extension method that the starter calls.
using System;

namespace ExceptionExtensionProject
{
    /// <summary>
    /// Rozszerzenia wyjątków.
    /// </summary>
    public static class ExceptionExtension
    {
        /// <summary>
        /// Opis wyjątku dla administratora: typ, komunikat i stos wywołań, z wyjątkami wewnętrznymi.
        /// </summary>
        public static string ErrorInfo(this Exception exception)
        {
            return exception.ToString();
        }
    }
}
