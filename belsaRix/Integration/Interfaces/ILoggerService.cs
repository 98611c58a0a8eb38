/*
 * Contract for logging warnings and errors, each with its exception.
 */
using System;

namespace belsaRix.Integration.Interfaces
{
    public interface ILoggerService
    {
        void Warning(string message, Exception exception);

        void Error(string message, Exception exception);
    }
}
