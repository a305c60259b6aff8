/*
 * Loads a designer model into a modeling store, along with its diagram when a matching ".diagram"
 * file exists, and prints the loading messages and Open-category validation messages. It then
 * prints one line per element and, if asked, writes model and diagram back out. Main only checks
 * the arguments. Run does the rest in a fixed order: load inside a transaction, stop on failure,
 * validate, list, save. The exit code is 0 on success, 1 when loading or saving fails and 2 for a
 * usage error.
 */
using System;
using System.IO;
using System.Linq;
using ConfigurationSectionDesigner;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;

namespace CsdHost
{
    /// <summary>
    /// Does the host's part for the designer: opens a model file (and its diagram) in a store, validates it as
    /// the host does on open, lists its elements and, given a second path, saves model and diagram there.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: CsdHost MODEL.csd [SAVED.csd]");
                // A missing model path gives exit code 2, which is kept apart from the load and
                // save failures that return 1.
                return 2;
            }
            return Run(args[0], args.Length > 1 ? args[1] : null, Console.Out);
        }

        /// <summary>
        /// Opens, validates, lists and optionally saves one model; returns the exit code.
        /// </summary>
        public static int Run(string modelFile, string savedFile, TextWriter output)
        {
            Store store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            SerializationResult result = new SerializationResult();
            ValidationController validationController = new ValidationController();
            // The diagram path is the model path plus ".diagram", so "a.csd" pairs with
            // "a.csd.diagram". Without that file, only the model is read.
            string diagramFile = modelFile + ".diagram";
            ConfigurationSectionModel model;
            try
            {
                using (Transaction transaction = store.TransactionManager.BeginTransaction("Open " + modelFile))
                {
                    model = File.Exists(diagramFile)
                        ? ConfigurationSectionDesignerSerializationHelper.Instance.LoadModelAndDiagram(result, store, modelFile, diagramFile, null, validationController, null)
                        : ConfigurationSectionDesignerSerializationHelper.Instance.LoadModel(result, store, modelFile, null, validationController, null);
                    // The transaction is committed only when loading reported no failure.
                    // Otherwise it leaves the using block uncommitted and is rolled back.
                    if (!result.Failed) transaction.Commit();
                }
            }
            catch (IOException e)
            {
                // Only IOException is turned into exit code 1 here. Any other exception thrown
                // while loading leaves Run.
                output.WriteLine("Cannot open {0}: {1}", modelFile, e.Message);
                return 1;
            }
            // Messages are printed before the failure check, so a failed load still shows its
            // reasons.
            foreach (SerializationMessage message in result) output.WriteLine(message);
            if (result.Failed || model == null)
            {
                output.WriteLine("Cannot open {0}.", modelFile);
                return 1;
            }

            // Validation covers the whole default partition, but only the Open category. Its
            // messages are printed and never change the exit code.
            validationController.Validate(store.DefaultPartition, ValidationCategories.Open);
            foreach (ValidationMessage message in validationController.ValidationMessages) output.WriteLine(message);

            // Links are skipped, so each line is a domain class name followed by the value of its
            // name property, or empty text when the class has none.
            foreach (ModelElement element in store.DefaultPartition.ElementDirectory.AllElements.Where(e => !(e is ElementLink)))
            {
                DomainPropertyInfo nameProperty = element.GetDomainClass().NameDomainProperty;
                output.WriteLine("{0} {1}", element.GetDomainClass().Name, nameProperty != null ? nameProperty.GetValue(element) : string.Empty);
            }

            if (savedFile == null) return 0;
            SerializationResult saveResult = new SerializationResult();
            ConfigurationSectionDesignerDiagram diagram = store.ElementDirectory.FindElements<ConfigurationSectionDesignerDiagram>(false).FirstOrDefault();
            // With a diagram, it is saved as the target path plus ".diagram", matching how it was
            // looked up on load.
            if (diagram != null)
                ConfigurationSectionDesignerSerializationHelper.Instance.SaveModelAndDiagram(saveResult, model, savedFile, diagram, savedFile + ".diagram");
            else
                ConfigurationSectionDesignerSerializationHelper.Instance.SaveModel(saveResult, model, savedFile);
            foreach (SerializationMessage message in saveResult) output.WriteLine(message);
            // Only the save result decides the exit code from here on.
            return saveResult.Failed ? 1 : 0;
        }
    }
}
