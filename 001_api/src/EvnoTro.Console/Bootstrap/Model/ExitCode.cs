namespace EvnoTro.Console.Bootstrap.Model
{
    public enum ExitCode
    {
        Success = 0,
        CommandError = 1
    }
}
