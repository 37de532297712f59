using EvnoTro.Console.Model;
using EvnoTro.Console.UserInterface;
using ServiceStack;
using System.Collections.Generic;
using System.IO;

namespace EvnoTro.Console.Common
{
    // An import file of one door-access system: its rows written as CSV.
    public abstract class ImportFileExport<TRow>
    {
        private readonly IUserInterface UI;
        private readonly string systemName;

        protected ImportFileExport(EvnoTroConfig evnoTroConfig, IUserInterface userInterface, string systemName)
        {
            EvnoTroConfig = evnoTroConfig;
            UI = userInterface;
            this.systemName = systemName;
        }

        public EvnoTroConfig EvnoTroConfig { get; }

        public void SaveOutputFile(List<TRow> bookings, string outputFilePath)
        {
            var path = outputFilePath ?? EvnoTroConfig.OutputFilename;
            File.WriteAllText(path, bookings.ToCsv());
            UI.DisplayAndLog("{0} {1} rows written to {2}", bookings.Count, systemName, path);
        }
    }
}
