namespace EvnoTro.Console.Arguments.IntegrateArgument
{
    public class ExecuteCsvExportArgument
    {
        public string Company { get; set; }
        public string IntegrationName { get; set; }
        public string OutputFilePath { get; set; }
    }
}
