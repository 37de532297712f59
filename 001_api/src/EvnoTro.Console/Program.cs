using EvnoTro.Console.Arguments.IntegrateArgument;
using EvnoTro.Console.Bootstrap.Model;
using EvnoTro.Console.Commands;
using EvnoTro.Console.Common;
using EvnoTro.Console.UserInterface;

namespace EvnoTro.Console
{
    public class Program
    {
        // mono EvnoTro.Console.exe <company> <integration> [<output file>]
        public static int Main(string[] args)
        {
            var context = new CommandContext { UI = new ConsoleUserInterface(), EvnoTroConfiguration = new EvnoTroConfiguration() };
            var argument = new ExecuteCsvExportArgument { Company = args[0], IntegrationName = args[1], OutputFilePath = args.Length > 2 ? args[2] : null };
            var exitCode = new ExecuteIntegrationCommand(context, argument).Execute().Result;
            // The evviren job leaves the session connected; its reader thread would keep the process alive.
            context.EvnoTroConfiguration.EvvirenSession.Dispose();
            return (int)exitCode;
        }
    }
}
