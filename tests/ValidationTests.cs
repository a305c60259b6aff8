/*
 * Builds a small model in one transaction, with one violation of each rule checked. The same
 * partition is then validated under the Menu, Load and Open categories, and the messages each
 * produces are compared. Last, every violation is mended in a second transaction, and validating
 * under Open and Load together must report nothing.
 */
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// This message is expected twice in the Menu run.
        /// </summary>
        const string InvalidName = "RequiredProperty: The Name must be a valid C# identifier that is not a keyword: a letter or an underscore followed by letters, digits and underscores.";

        /// <summary>
        /// Formats each message as type, code and description, then sorts them so comparisons do
        /// not depend on reporting order.
        /// </summary>
        static string[] Messages(ValidationController controller)
        {
            return controller.ValidationMessages.Select(m => m.Type + " " + m.Code + ": " + m.Description).OrderBy(m => m).ToArray();
        }

        [Fact]
        public void EachValidationMethodReportsItsViolationInTheCategoriesItIsMarkedWith()
        {
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            ConfigurationSectionModel model;
            EnumerationLiteral unnamed, keyword;
            ExternalType text, twin;
            AttributeProperty key;
            CustomTypeConverter converter;
            using (Transaction t = store.TransactionManager.BeginTransaction("Build"))
            {
                model = new ConfigurationSectionModel(store);
                var color = new EnumeratedType(store) { Name = "Color", ConfigurationSectionModel = model };
                // No Name is set, which produces the required-name error.
                unnamed = new EnumerationLiteral(store) { EnumeratedType = color };
                // "class" is a C# keyword, so the name is rejected as an identifier.
                keyword = new EnumerationLiteral(store) { Name = "class", EnumeratedType = color };
                text = new ExternalType(store) { Name = "Text", ConfigurationSectionModel = model };
                // Same name as text, so both get the same moniker and the Load check reports it.
                twin = new ExternalType(store) { Name = "Text", ConfigurationSectionModel = model };
                var item = new ConfigurationElement(store) { Name = "Item", ConfigurationSectionModel = model };
                key = new AttributeProperty(store) { Name = "key", ConfigurationElement = item };
                converter = new CustomTypeConverter(store) { Name = "Conv", ConfigurationSectionModel = model };
                t.Commit();
            }
            // One controller is reused throughout; the assertions rely on each Validate call
            // leaving only that run's messages.
            var controller = new ValidationController();

            // Menu (as Save): names, namespaces and required type links; not the moniker check.
            string[] menu =
            {
                "Error DSL0001: The AttributeProperty 'key' has no link for its required role 'Type'.",
                "Error DSL0001: The CustomTypeConverter 'Conv' has no link for its required role 'Type'.",
                "Error RequiredProperty: The Name is required and cannot be an empty string.",
                "Error " + InvalidName,
                "Error " + InvalidName,
                "Error RequiredProperty: The Namespace is required and cannot be an empty string.",
                "Error RequiredProperty: The XML Schema Namespace is required and cannot be an empty string.",
            };
            // Validate returns false when any error is reported.
            Assert.False(controller.Validate(store.DefaultPartition, ValidationCategories.Menu));
            Assert.Equal(menu.OrderBy(m => m), Messages(controller));
            // The message about the missing type link refers only to the property that lacks the
            // link.
            Assert.Equal(new ModelElement[] { key }, controller.ValidationMessages.Single(m => m.Description.Contains("'key'")).ReferencedModelElements);

            // Load: only the moniker check, which names the element that already had the moniker.
            Assert.False(controller.Validate(store.DefaultPartition, ValidationCategories.Load));
            string ambiguous = "Error AmbiguousMoniker: The moniker '/" + model.Id + "/Text' of the element 'Text' is ambiguous: the element 'Text' has the same moniker.";
            Assert.Equal(new[] { ambiguous }, Messages(controller));
            // The ambiguity message refers to the model and to the element that already held the
            // moniker, in that order.
            Assert.Equal(new ModelElement[] { model, text }, controller.ValidationMessages.Single().ReferencedModelElements);

            // Open: all of them.
            Assert.False(controller.Validate(store.DefaultPartition, ValidationCategories.Open));
            // Open reports the union of the Menu and Load messages.
            Assert.Equal(menu.Concat(new[] { ambiguous }).OrderBy(m => m), Messages(controller));

            // Once every violation is mended, nothing is reported.
            using (Transaction t = store.TransactionManager.BeginTransaction("Mend"))
            {
                model.Namespace = "My.Settings";
                model.XmlSchemaNamespace = "urn:My";
                unnamed.Name = "Red";
                keyword.Name = "Green";
                // Renaming twin resolves the ambiguous moniker; giving both key and converter a
                // Type supplies their required links.
                twin.Name = "Twin";
                key.Type = text;
                converter.Type = text;
                t.Commit();
            }
            // The category flags combine, so one call runs every check seen above.
            Assert.True(controller.Validate(store.DefaultPartition, ValidationCategories.Open | ValidationCategories.Load));
            Assert.Empty(controller.ValidationMessages);
        }
    }
}
