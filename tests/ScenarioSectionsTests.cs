/*
 * Checks the Instance properties of three generated section classes in two settings. In the test
 * process's own configuration, each Instance is read and its Xmlns asserted. In a separate
 * AppDomain whose configuration file holds only an empty configuration element, each Instance is
 * expected to be null.
 */
using System;
using System.IO;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class ScenarioSectionsTests
    {
        [Fact]
        public void InstanceReadsEachSectionFromTheConfig()
        {
            Assert.Equal("urn:Scenario13", Scenario13.ConfigurationSection1.Instance.Xmlns);
            Assert.Equal("urn:Scenario14", Scenario14.Scenario14Settings.Instance.Xmlns);
            Assert.Equal("urn:Scenario15", Scenario15.Scenario15Settings.Instance.Xmlns);
            Assert.False(Scenario13.ConfigurationSection1.Instance.IsReadOnly());
        }

        [Fact]
        public void InstanceIsNullWhenTheConfigDoesNotDeclareTheSection()
        {
            // A fresh GUID file name keeps parallel or repeated runs from sharing one config file.
            var config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(config, "<configuration />");
            // Each AppDomain has its own static fields and its own configuration file, so Instance
            // values already read in this domain do not carry over.
            var domain = AppDomain.CreateDomain("noSections", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config,
            });
            try
            {
                // ReadInstances runs inside the other domain, so its results come back through
                // SetData and GetData rather than a return value.
                domain.DoCallBack(ReadInstances);
                Assert.Equal(new[] { true, true, true }, (bool[])domain.GetData("nulls"));
            }
            finally
            {
                // The domain is unloaded before the temporary file is deleted, and both happen
                // even when an assertion fails.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        /// <summary>
        /// Static, so the cross-domain delegate has no instance target to marshal.
        /// </summary>
        static void ReadInstances()
        {
            AppDomain.CurrentDomain.SetData("nulls", new[]
            {
                Scenario13.ConfigurationSection1.Instance == null,
                Scenario14.Scenario14Settings.Instance == null,
                Scenario15.Scenario15Settings.Instance == null,
            });
        }
    }
}
