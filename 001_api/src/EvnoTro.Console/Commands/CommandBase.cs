using EvnoTro.Console.Bootstrap.Model;
using EvnoTro.Console.Common;
using EvnoTro.Console.UserInterface;
using ServiceStack;
using System.Threading.Tasks;

namespace EvnoTro.Console.Commands
{
    public abstract class CommandBase<TArgument>
    {
        protected CommandBase(ICommandContext context, TArgument argument)
        {
            Argument = argument;
            UI = context.UI;
            EvnoTroConfiguration = context.EvnoTroConfiguration;
        }

        public TArgument Argument { get; }
        public IUserInterface UI { get; }
        public EvnoTroConfiguration EvnoTroConfiguration { get; }

        public abstract Task<ExitCode> Execute();

        protected JsonServiceClient GetClient(string baseUrl)
        {
            return new JsonServiceClient(baseUrl);
        }
    }
}
