using EvnoTro.Console.Common;
using EvnoTro.Console.UserInterface;

namespace EvnoTro.Console.Bootstrap.Model
{
    public interface ICommandContext
    {
        IUserInterface UI { get; }
        EvnoTroConfiguration EvnoTroConfiguration { get; }
    }

    public class CommandContext : ICommandContext
    {
        public IUserInterface UI { get; set; }
        public EvnoTroConfiguration EvnoTroConfiguration { get; set; }
    }
}
