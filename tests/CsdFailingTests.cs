/*
 * Runs the CsdFailing program whole, in a fresh application domain, over copies of its executable
 * and config in a temporary directory, then reads back the config it leaves there. The assertions
 * fix the two someElement entries expected in that file: keys 1 and 2, each with its attribute and
 * parameter list.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class CsdFailingTests
    {
        [Fact]
        public void MainEditsTheFirstSomeElementAndKeepsTheRest()
        {
            var exe = typeof(CsdFailing.MyConfigurationSection).Assembly.Location;
            // A unique directory keeps runs apart and keeps the program's changes out of the build
            // output.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var copy = Path.Combine(dir, "CsdFailing.exe");
            File.Copy(exe, copy);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CsdFailing.App.config"), copy + ".config");
            // The new domain reads its configuration from the copied file, so anything the program
            // saves goes into that copy.
            var domain = AppDomain.CreateDomain("csdFailing", null, new AppDomainSetup
            {
                ApplicationBase = dir,
                ConfigurationFile = copy + ".config",
            });
            try
            {
                domain.ExecuteAssembly(copy);
            }
            finally
            {
                // Unloading in finally frees the domain even when the program throws.
                AppDomain.Unload(domain);
            }

            var items = XDocument.Load(copy + ".config").Descendants("someElement").ToList();
            Directory.Delete(dir, true);
            Assert.Equal(new[] { "1", "2" }, items.Select(e => (string)e.Attribute("myKey")));
            Assert.Equal("Extra test", (string)items[0].Attribute("someAttribute"));
            Assert.Equal(new[] { "a=alpha", "1=2" }, Parameters(items[0]));
            Assert.Equal("Second", (string)items[1].Attribute("someAttribute"));
            Assert.Equal(new[] { "b=beta", "c=gamma" }, Parameters(items[1]));
        }

        /// <summary>
        /// Flattens each parameter to key=value in document order, so the comparisons check order
        /// too.
        /// </summary>
        static string[] Parameters(XElement someElement)
        {
            return someElement.Descendants("parameter").Select(p => (string)p.Attribute("key") + "=" + (string)p.Attribute("value")).ToArray();
        }
    }
}
