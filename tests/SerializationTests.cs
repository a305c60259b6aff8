/*
 * Round-trips a sample model, Data/Full.csd, and its diagram through the designer's serialization
 * helper. The tests check that every kind of reference resolves after load and that saving gives
 * text identical to the source file. Other tests feed hand-broken text and check that each problem
 * is reported with its kind, file and line. xUnit builds a new instance per test, so each test
 * gets its own temporary directory, created in the constructor and removed in Dispose. Load wraps
 * every load in a transaction that is committed only when nothing failed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class SerializationTests : IDisposable
    {
        /// <summary>
        /// Path-style prefix of the monikers in Full.csd; the tests append an element name to it to
        /// form a reference.
        /// </summary>
        const string ModelId = "/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/";
        static readonly string FullModel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Full.csd");
        static readonly ConfigurationSectionDesignerSerializationHelper Helper = ConfigurationSectionDesignerSerializationHelper.Instance;
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public SerializationTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FullModelLoadsWithEveryReferenceAndSavesTheSameText()
        {
            var result = new SerializationResult();
            // A null diagram file makes Load call LoadModel instead of LoadModelAndDiagram.
            var model = Load(result, FullModel, null);
            // An empty result means the load produced neither warnings nor errors.
            Assert.Empty(result);
            var store = model.Store;

            var item = Named<ConfigurationElement>(store, "Item");
            var key = item.AttributeProperties.Single(p => p.Name == "key");
            Assert.Equal("String", ((ExternalType)key.Type).Name);
            Assert.Equal("Text", Assert.IsType<StringValidator>(key.Validator).Name);
            Assert.Equal("KeyConverter", key.CustomTypeConverter.Name);
            // Parameters are compared as name=value pairs in document order.
            Assert.Equal(new[] { "message=Use name", "error=false" }, key.Attributes.Single().Parameters.Select(p => p.Name + "=" + p.Value));
            Assert.Equal(new[] { "Red", "Green" }, ((EnumeratedType)item.AttributeProperties.Single(p => p.Name == "color").Type).Literals.Select(l => l.Name));
            Assert.Same(item, Named<ConfigurationElement>(store, "Derived").BaseClass);
            Assert.Same(item, Named<ConfigurationElementCollection>(store, "Items").ItemType);
            var section = Named<ConfigurationSection>(store, "FullSection");
            Assert.Same(Named<ConfigurationElementCollection>(store, "Items"), section.ElementProperties.Single().Type);
            var outer = Named<ConfigurationSectionGroup>(store, "Outer");
            Assert.Same(section, outer.ConfigurationSectionProperties.Single().ContainedConfigurationSection);
            Assert.Same(Named<ConfigurationSectionGroup>(store, "Inner"), outer.ConfigurationSectionGroupProperties.Single().ContainedConfigurationSectionGroup);
            // Subjects are compared in order, so the comment must list Item before FullSection.
            Assert.Equal(new BaseConfigurationType[] { item, section }, store.ElementDirectory.FindElements<Comment>().Single().Subjects);
            // The true argument makes FindElements include subclasses, so validators of every
            // derived kind add to the count of 7.
            Assert.Equal(7, store.ElementDirectory.FindElements<PropertyValidator>(true).Count);

            var saved = Path.Combine(dir, "Saved.csd");
            var saveResult = new SerializationResult();
            Helper.SaveModel(saveResult, model, saved);
            Assert.Empty(saveResult);
            // The saved text must match the source text exactly, so any change in element order,
            // attribute order or formatting on save breaks this.
            Assert.Equal(File.ReadAllText(FullModel), File.ReadAllText(saved));
            Assert.Equal(File.ReadAllText(saved), Helper.GetSerializedModelString(model, Encoding.UTF8));

            // Reloading the saved file and comparing sorted element descriptions shows that
            // nothing was lost or added on the way through.
            var again = Load(new SerializationResult(), saved, null);
            Assert.Equal(Describe(store), Describe(again.Store));
            Assert.Equal(File.ReadAllText(saved), Helper.GetSerializedModelString(again, Encoding.UTF8));
        }

        [Fact]
        public void DiagramLoadsItsShapesAndConnectorsAndSavesThemBack()
        {
            var result = new SerializationResult();
            // The diagram file sits next to the model, with ".diagram" appended to the model's
            // path.
            var model = Load(result, FullModel, FullModel + ".diagram");
            Assert.Empty(result);
            var store = model.Store;
            var diagram = store.ElementDirectory.FindElements<ConfigurationSectionDesignerDiagram>().Single();
            Assert.Same(model, diagram.ModelElement);

            var derived = store.ElementDirectory.FindElements<ConfigurationElementShape>().Single(s => s.ModelElement == Named<ConfigurationElement>(store, "Derived"));
            // RectangleD takes x, y, width and height, so the Derived shape is at (1, 4) and
            // measures 2 by 1.5.
            Assert.Equal(new RectangleD(1, 4, 2, 1.5), derived.AbsoluteBounds);
            // Counts per shape kind, in the order below: two element shapes, one collection, one
            // section, two section groups and one comment box.
            Assert.Equal(new[] { 2, 1, 1, 2, 1 }, new[]
            {
                store.ElementDirectory.FindElements<ConfigurationElementShape>().Count,
                store.ElementDirectory.FindElements<ConfigurationElementCollectionShape>().Count,
                store.ElementDirectory.FindElements<ConfigurationSectionShape>().Count,
                store.ElementDirectory.FindElements<ConfigurationSectionGroupShape>().Count,
                store.ElementDirectory.FindElements<CommentBoxShape>().Count,
            });
            var inheritance = store.ElementDirectory.FindElements<InheritanceConnector>().Single();
            Assert.Same(derived, inheritance.FromShape);
            Assert.Same(Named<ConfigurationElement>(store, "Item"), inheritance.ToShape.ModelElement);
            Assert.IsType<BaseConfigurationTypeHasBaseClass>(inheritance.ModelElement);
            // Comment links follow the comment's subject order, Item then FullSection.
            Assert.Equal(new[] { "Item", "FullSection" }, store.ElementDirectory.FindElements<CommentLink>()
                .Select(l => ((BaseConfigurationType)l.ToShape.ModelElement).Name));
            Assert.Single(store.ElementDirectory.FindElements<ConfigurationElementCollectionHasItemTypeConnector>());
            Assert.Single(store.ElementDirectory.FindElements<ElementPropertyHasTypeConnector>());
            Assert.Single(store.ElementDirectory.FindElements<ConfigurationSectionPropertyHasConfigurationSectionConnector>());
            Assert.Single(store.ElementDirectory.FindElements<ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector>());

            var saved = Path.Combine(dir, "Saved.csd");
            var saveResult = new SerializationResult();
            Helper.SaveModelAndDiagram(saveResult, model, saved, diagram, saved + ".diagram");
            // Saving the diagram alone must give the same text as saving it together with the
            // model.
            Helper.SaveDiagram(saveResult, diagram, saved + ".2.diagram");
            Assert.Empty(saveResult);
            Assert.Equal(File.ReadAllText(FullModel), File.ReadAllText(saved));
            Assert.Equal(File.ReadAllText(FullModel + ".diagram"), File.ReadAllText(saved + ".diagram"));
            Assert.Equal(File.ReadAllText(FullModel + ".diagram"), File.ReadAllText(saved + ".2.diagram"));
        }

        [Fact]
        public void AShapeWhoseElementIsMissingIsReportedAndRemoved()
        {
            var diagramFile = Path.Combine(dir, "Orphan.csd.diagram");
            File.WriteAllText(diagramFile,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
                "<minimalLanguageDiagram dslVersion=\"1.0.0.0\" Id=\"a3f0c2d9-6b1e-4f7a-8c55-2e9d41b7f016\" absoluteBounds=\"0, 0, 11, 8.5\">\n" +
                "  <nestedChildShapes>\n" +
                "    <configurationSectionShape Id=\"5b8e27c4-90d3-4a1f-b6e2-c47f1d0a9e38\" absoluteBounds=\"1, 1, 2, 1.5\">\n" +
                "      <configurationSectionMoniker name=\"" + ModelId + "Gone\" />\n" +
                "    </configurationSectionShape>\n" +
                "  </nestedChildShapes>\n" +
                "</minimalLanguageDiagram>");
            var result = new SerializationResult();
            var model = Load(result, FullModel, diagramFile);

            var message = Assert.Single(result);
            Assert.Equal(SerializationMessageKind.Warning, message.Kind);
            Assert.Contains(ModelId + "Gone", message.Message);
            Assert.Equal(diagramFile, message.Location);
            Assert.Equal(5, message.Line);
            // A dangling shape is only a warning, so the load does not fail, but the shape is
            // dropped from the store.
            Assert.False(result.Failed);
            Assert.DoesNotContain(model.Store.ElementDirectory.FindElements<ConfigurationSectionShape>(), s => s.Id == new Guid("5b8e27c4-90d3-4a1f-b6e2-c47f1d0a9e38"));
        }

        [Fact]
        public void BadInputIsReportedWithItsLocation()
        {
            var full = File.ReadAllText(FullModel);
            // Each case alters one spot in the valid file: an unknown version and a bad Id are
            // errors, an unknown element and an unreadable boolean are warnings, and an item type
            // moniker with no matching element is an error.
            AssertReported(full.Replace("dslVersion=\"1.0.0.0\"", "dslVersion=\"2.0.0.0\""), "dslVersion=\"2.0.0.0\"", SerializationMessageKind.Error, "2.0.0.0");
            AssertReported(full.Replace("<itemType>", "<unknownThing />\n      <itemType>"), "<unknownThing />", SerializationMessageKind.Warning, "unknownThing");
            AssertReported(full.Replace("name=\"key\" isRequired=\"true\"", "name=\"key\" isRequired=\"maybe\""), "isRequired=\"maybe\"", SerializationMessageKind.Warning, "maybe");
            AssertReported(full.Replace("<comment Id=\"24569522-0705-4a9e-931f-5d066171e0d7\"", "<comment Id=\"not-a-guid\""), "not-a-guid", SerializationMessageKind.Error, "not-a-guid");
            AssertReported(full.Replace("<configurationElementMoniker name=\"" + ModelId + "Item\" />\n      </itemType>", "<configurationElementMoniker name=\"" + ModelId + "Nothing\" />\n      </itemType>"),
                ModelId + "Nothing", SerializationMessageKind.Error, ModelId + "Nothing");

            // Text that is not XML at all gives exactly one error and a failed result.
            var notXml = Path.Combine(dir, "NotXml.csd");
            File.WriteAllText(notXml, "This is not a model file.");
            var result = new SerializationResult();
            Load(result, notXml, null);
            Assert.True(result.Failed);
            Assert.Equal(SerializationMessageKind.Error, Assert.Single(result).Kind);
        }

        /// <summary>
        /// Writes the text to a new file, loads it and picks the single message that contains
        /// inMessage. That message must have the expected kind, point at the file and name the
        /// first line containing marker. The load counts as failed exactly when the kind is Error.
        /// </summary>
        void AssertReported(string text, string marker, SerializationMessageKind kind, string inMessage)
        {
            var file = Path.Combine(dir, Guid.NewGuid() + ".csd");
            File.WriteAllText(file, text);
            var result = new SerializationResult();
            Load(result, file, null);
            var message = Assert.Single(result, m => m.Message.Contains(inMessage));
            Assert.Equal(kind, message.Kind);
            Assert.Equal(file, message.Location);
            Assert.Equal(text.Split('\n').ToList().FindIndex(l => l.Contains(marker)) + 1, message.Line);
            Assert.Equal(kind == SerializationMessageKind.Error, result.Failed);
        }

        /// <summary>
        /// Each call uses a new store, so loads never share elements. An uncommitted transaction is
        /// rolled back when disposed, but the model object is returned either way.
        /// </summary>
        static ConfigurationSectionModel Load(SerializationResult result, string modelFile, string diagramFile)
        {
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            var validation = new ValidationController();
            using (var t = store.TransactionManager.BeginTransaction("Load"))
            {
                var model = diagramFile == null
                    ? Helper.LoadModel(result, store, modelFile, null, validation, null)
                    : Helper.LoadModelAndDiagram(result, store, modelFile, diagramFile, null, validation, null);
                if (!result.Failed) t.Commit();
                return model;
            }
        }

        /// <summary>
        /// Single throws when no element, or more than one, of the type has the name.
        /// </summary>
        static T Named<T>(Store store, string name) where T : BaseConfigurationType
        {
            return store.ElementDirectory.FindElements<T>().Single(e => e.Name == name);
        }

        /// <summary>
        /// Builds one string per element from its domain class name and its name property, left
        /// empty when the class has none. The strings are sorted ordinally so two stores compare
        /// equal whatever order they hold their elements in; ids are left out, so elements are
        /// matched by class and name alone.
        /// </summary>
        static string[] Describe(Store store)
        {
            return store.DefaultPartition.ElementDirectory.AllElements
                .Select(e => e.GetDomainClass().Name + " " + (e.GetDomainClass().NameDomainProperty != null ? e.GetDomainClass().NameDomainProperty.GetValue(e) : ""))
                .OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }
    }
}
