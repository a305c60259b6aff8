using System;
using System.Configuration;

namespace ScenarioSettings
{
    /// <summary>
    /// Reads the three generated sections that App.config declares, each through its Instance,
    /// and prints the section's type and the xmlns it carries.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Print("configurationSection1", Scenario13.ConfigurationSection1.Instance, Scenario13.ConfigurationSection1.Instance?.Xmlns);
            Print("scenario14Settings", Scenario14.Scenario14Settings.Instance, Scenario14.Scenario14Settings.Instance?.Xmlns);
            Print("scenario15Settings", Scenario15.Scenario15Settings.Instance, Scenario15.Scenario15Settings.Instance?.Xmlns);
        }

        static void Print(string name, ConfigurationSection section, string xmlns)
        {
            Console.WriteLine(section == null
                ? name + ": not in the config"
                : name + ": " + section.GetType().FullName + ", xmlns=\"" + xmlns + "\"");
        }
    }
}
