using System;

namespace EvnoTro.Console.UserInterface
{
    public interface IUserInterface
    {
        void DisplayAndLog(string format, params object[] args);
        void DisplayAndLogWarning(string format, params object[] args);
        void DisplayAndLogException(Exception exception);
        void DisplayAndLogException(Exception exception, string message, bool logStackTrace);
        void DisplayAndLogProperties(object obj, string[] propertyNames);
    }
}
