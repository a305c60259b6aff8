/*
 * Drives the CsdHost program through Program.Run with a model path, an optional path to save to
 * and a writer that captures its output, then checks the printed lines and the exit code. Each
 * test instance gets its own temporary directory, made in the constructor and deleted in Dispose,
 * so copied and written files stay apart from the test data and from other runs.
 */
using System;
using System.IO;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class CsdHostTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public CsdHostTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static string Data(string name)
        {
            // Test models are read from the Data folder beside the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        static string Run(string model, string saved, out int exitCode)
        {
            var output = new StringWriter();
            exitCode = CsdHost.Program.Run(model, saved, output);
            return output.ToString();
        }

        static string[] Lines(string output)
        {
            // Empty entries are dropped, so a trailing newline yields no empty line.
            return output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void OpensAModelWithItsDiagramListsItsElementsAndSavesACopyThatOpensTheSame()
        {
            string model = Path.Combine(dir, "Full.csd"), saved = Path.Combine(dir, "Saved.csd");
            File.Copy(Data("Full.csd"), model);
            // The diagram is copied beside the model under the model's name plus .diagram.
            File.Copy(Data("Full.csd.diagram"), model + ".diagram");

            int exitCode;
            string output = Run(model, saved, out exitCode);

            Assert.Equal(0, exitCode);
            // Only element lines (kind and name): no load, validation or save message.
            Assert.All(Lines(output), line => Assert.Matches(@"^[A-Za-z]+ \w*$", line));
            Assert.Contains("ConfigurationSectionModel ", Lines(output));
            Assert.Contains("EnumerationLiteral Green", Lines(output));
            Assert.Contains("ConfigurationElementCollection Items", Lines(output));
            Assert.Contains("ConfigurationSectionGroup Inner", Lines(output));
            Assert.Contains("StringValidator Text", Lines(output));
            Assert.Contains("CustomTypeConverter KeyConverter", Lines(output));

            // Saving also writes a diagram file beside the saved copy.
            Assert.True(File.Exists(saved + ".diagram"));
            int againExitCode;
            // Reopening the saved copy without saving must print exactly the same output, which
            // shows the save kept every listed element.
            Assert.Equal(output, Run(saved, null, out againExitCode));
            Assert.Equal(0, againExitCode);
        }

        [Fact]
        public void PrintsTheValidationErrorsAndSaysWhenAFileCannotBeOpened()
        {
            int exitCode;
            string[] invalid = Lines(Run(Data("Invalid.csd"), null, out exitCode));
            // Validation errors still give exit code 0; only the files that cannot be opened,
            // below, give a nonzero code.
            Assert.Equal(0, exitCode);
            Assert.Contains("Error RequiredProperty: The Namespace is required and cannot be an empty string.", invalid);
            Assert.Contains("Error RequiredProperty: The Name is required and cannot be an empty string.", invalid);
            Assert.Contains("EnumerationLiteral ", invalid);

            string missing = Path.Combine(dir, "Missing.csd");
            Assert.StartsWith("Cannot open " + missing, Run(missing, null, out exitCode));
            Assert.NotEqual(0, exitCode);

            string broken = Path.Combine(dir, "Broken.csd");
            // Text that is not a model must fail like a missing file, with the path followed by a
            // period in the message.
            File.WriteAllText(broken, "not a model");
            Assert.Contains("Cannot open " + broken + ".", Run(broken, null, out exitCode));
            Assert.NotEqual(0, exitCode);
        }
    }
}
