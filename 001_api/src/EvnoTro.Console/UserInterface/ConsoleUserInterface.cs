using System;
using System.IO;

namespace EvnoTro.Console.UserInterface
{
    // Shows on the console and logs to EvnoTro.Console.log in the current directory.
    public class ConsoleUserInterface : IUserInterface
    {
        private const string LogFile = "EvnoTro.Console.log";

        public void DisplayAndLog(string format, params object[] args)
        {
            Write(string.Format(format, args));
        }

        public void DisplayAndLogWarning(string format, params object[] args)
        {
            Write("WARNING: " + string.Format(format, args));
        }

        public void DisplayAndLogException(Exception exception)
        {
            DisplayAndLogException(exception, exception.GetType().Name, true);
        }

        public void DisplayAndLogException(Exception exception, string message, bool logStackTrace)
        {
            Write("ERROR: " + message + ": " + exception.Message);
            if (logStackTrace)
            {
                File.AppendAllText(LogFile, exception + Environment.NewLine);
            }
        }

        public void DisplayAndLogProperties(object obj, string[] propertyNames)
        {
            foreach (var name in propertyNames)
            {
                Write("  " + name + ": " + obj.GetType().GetProperty(name).GetValue(obj));
            }
        }

        private void Write(string line)
        {
            System.Console.WriteLine(line);
            File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
        }
    }
}
