/*
 * Exercises the configuration section designer's domain model through a Store built from
 * ConfigurationSectionDesignerDomainModel, creating a fresh store in each test so no test sees
 * another's elements. Each test creates elements inside a transaction and then checks results
 * either inside it or after Commit or Rollback. The tests cover four areas: links set from one end
 * read back from the other, the Name setter refusing invalid identifiers, how TypeName values are
 * composed and undone, and which embedding links the copy closure filter follows. Test
 * parallelization is switched off for the whole assembly, for the reason given above the
 * attribute.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Xunit;

// The designer, like its host, uses a store from one thread: its domain model fills shared lookup tables on first use.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfigurationSectionDesigner.Tests
{
    public class DomainModelTests
    {
        /// <summary>
        /// Builds one model that touches each relationship under test, commits it, and then asserts
        /// each link from the end that was not set; for instance key's Type was set to text, so
        /// text.ReferringAttributeProperties must hold key.
        /// </summary>
        [Fact]
        public void AModelBuiltThroughTheDomainClassesReadsBackThroughTheOppositeRoles()
        {
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            // Declared outside the transaction block so the assertions that run after Commit can
            // still reach every element.
            ConfigurationSectionModel model;
            ExternalType text;
            EnumeratedType color;
            EnumerationLiteral red;
            ConfigurationElement item, derived;
            ConfigurationElementCollection items;
            ConfigurationSection section;
            ConfigurationSectionGroup group, inner;
            ConfigurationSectionProperty sectionProperty;
            ConfigurationSectionGroupProperty groupProperty;
            AttributeProperty key;
            ElementProperty itemsProperty;
            PropertyValidators validators;
            IntegerValidator range;
            CustomTypeConverter converter;
            Attribute obsolete;
            AttributeParameter message;
            Comment comment;
            using (Transaction t = store.TransactionManager.BeginTransaction("Build"))
            {
                model = new ConfigurationSectionModel(store) { Namespace = "My.Ns" };
                text = new ExternalType(store) { Name = "String", Namespace = "System", ConfigurationSectionModel = model };
                color = new EnumeratedType(store) { Name = "Color", ConfigurationSectionModel = model };
                red = new EnumerationLiteral(store) { Name = "Red", EnumeratedType = color };

                item = new ConfigurationElement(store) { Name = "Item", ConfigurationSectionModel = model };
                // Key is attached to item and typed by text here; both links are read back later
                // from item and text.
                key = new AttributeProperty(store) { Name = "key", IsKey = true, ConfigurationElement = item, Type = text };
                items = new ConfigurationElementCollection(store) { Name = "Items", ConfigurationSectionModel = model, ItemType = item };
                section = new ConfigurationSection(store) { Name = "MySection", ConfigurationSectionModel = model };
                itemsProperty = new ElementProperty(store) { Name = "items", ConfigurationElement = section, Type = items };
                // Setting BaseClass on derived is the only step that puts derived into
                // item.DerivedClasses.
                derived = new ConfigurationElement(store) { Name = "Derived", ConfigurationSectionModel = model, BaseClass = item };
                group = new ConfigurationSectionGroup(store) { Name = "Group", ConfigurationSectionModel = model };
                inner = new ConfigurationSectionGroup(store) { Name = "Inner", ConfigurationSectionModel = model };
                // Each of these links a group to one contained section or group; the back
                // references are single values, so they are checked with Assert.Same rather than
                // as sequences.
                sectionProperty = new ConfigurationSectionProperty(store) { ConfigurationSectionGroup = group, ContainedConfigurationSection = section };
                groupProperty = new ConfigurationSectionGroupProperty(store) { ConfigurationSectionGroup = group, ContainedConfigurationSectionGroup = inner };

                validators = new PropertyValidators(store) { ConfigurationSectionModel = model };
                range = new IntegerValidator(store) { Name = "Range", MinValue = 1, MaxValue = 10 };
                // One validator of each kind, created before any is attached, so the loop below
                // gives all seven the same owner; their order here is the order the Validators
                // assertion expects.
                PropertyValidator[] allKinds =
                {
                    range,
                    new LongValidator(store) { Name = "Long" },
                    new TimeSpanValidator(store) { Name = "Span" },
                    new PositiveTimeSpanValidator(store) { Name = "Positive" },
                    new StringValidator(store) { Name = "Text", InvalidCharacters = "<>" },
                    new RegexStringValidator(store) { Name = "Pattern", RegularExpression = "^a+$" },
                    new CallbackValidator(store) { Name = "Check", Callback = "Validate" },
                };
                foreach (PropertyValidator validator in allKinds) validator.PropertyValidators = validators;
                // Range is both embedded in validators and referenced by key, which is checked
                // from range's side through ReferringConfigurationProperties.
                key.Validator = range;

                converter = new CustomTypeConverter(store) { Name = "Conv", ConfigurationSectionModel = model, Type = text };
                key.CustomTypeConverter = converter;
                obsolete = new Attribute(store) { Name = "Obsolete", ConfigurationProperty = key };
                message = new AttributeParameter(store) { Name = "message", Value = "x", Attribute = obsolete };
                comment = new Comment(store) { Text = "hi", ConfigurationSectionModel = model };
                // Subjects is a collection role, so the comment is linked by Add rather than by
                // assigning a property.
                comment.Subjects.Add(item);
                t.Commit();
            }

            // Assert.Equal on sequences compares order as well as members, so these assertions
            // expect children in creation order and the order of creation above is part of the
            // test.
            Assert.Equal(new TypeDefinition[] { text, color }, model.TypeDefinitions);
            Assert.Equal(new[] { red }, color.Literals);
            // All six configuration types, including the collection, section and both groups,
            // share the model's ConfigurationElements list.
            Assert.Equal(new BaseConfigurationType[] { item, items, section, derived, group, inner }, model.ConfigurationElements);
            Assert.Equal(new[] { key }, item.AttributeProperties);
            Assert.Equal(new[] { key }, text.ReferringAttributeProperties);
            Assert.Equal(new[] { itemsProperty }, section.ElementProperties);
            Assert.Equal(new[] { itemsProperty }, items.ReferringElements);
            Assert.Equal(new[] { items }, item.ReferringConfigurationElementCollections);
            Assert.Equal(new BaseConfigurationType[] { derived }, item.DerivedClasses);
            Assert.Equal(new[] { sectionProperty }, group.ConfigurationSectionProperties);
            Assert.Same(sectionProperty, section.ReferringConfigurationSectionProperty);
            Assert.Equal(new[] { groupProperty }, group.ConfigurationSectionGroupProperties);
            Assert.Same(groupProperty, inner.ReferringConfigurationSectionGroup);

            // The model side of these embeddings is read through static getters on the link
            // classes rather than through a property of the model.
            Assert.Same(validators, ConfigurationSectionModelHasPropertyValidators.GetPropertyValidators(model));
            Assert.Equal(new[] { "Range", "Long", "Span", "Positive", "Text", "Pattern", "Check" }, validators.Validators.Select(v => v.Name));
            Assert.Equal(new ConfigurationProperty[] { key }, range.ReferringConfigurationProperties);

            Assert.Equal(new[] { converter }, ConfigurationSectionModelHasCustomTypeConverters.GetCustomTypeConverters(model));
            Assert.Equal(new[] { converter }, text.ReferringCustomTypeConverters);
            Assert.Equal(new ConfigurationProperty[] { key }, converter.ConfigurationProperties);
            Assert.Equal(new[] { obsolete }, key.Attributes);
            Assert.Equal(new[] { message }, obsolete.Parameters);
            Assert.Equal(new[] { comment }, ConfigurationSectionModelHasComments.GetComments(model));
            Assert.Equal(new[] { comment }, item.Comments);
        }

        [Fact]
        public void TheNameHandlerRejectsWhatNamingHelperRefuses()
        {
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            using (store.TransactionManager.BeginTransaction("Rename"))
            {
                var element = new ConfigurationElement(store);
                // Each of these must be refused with ArgumentException: a leading digit, empty,
                // null, a space, a keyword, a keyword with the verbatim prefix, and a hyphen.
                foreach (string invalid in new[] { "1st", "", null, "my name", "class", "@class", "a-b" })
                {
                    Assert.Throws<ArgumentException>(() => element.Name = invalid);
                }
                // A leading underscore and a trailing digit are both accepted; the last assignment
                // is the one read back.
                element.Name = "_item";
                element.Name = "Section1";
                Assert.Equal("Section1", element.Name);
            }
        }

        [Fact]
        public void TypeNamesAndRollbackFollowTheRulesTheirCallersRelyOn()
        {
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            // The TypeName domain property is taken from the store's metadata so the kind is read
            // the same way the diagram decorators read it, through GetValue rather than the CLR
            // property.
            DomainPropertyInfo typeName = store.DomainDataDirectory.GetDomainProperty(BaseConfigurationType.TypeNameDomainPropertyId);
            ConfigurationSectionModel model;
            using (Transaction t = store.TransactionManager.BeginTransaction("Build"))
            {
                model = new ConfigurationSectionModel(store);
                var item = new ConfigurationElement(store) { Name = "Item" };
                var number = new ExternalType(store) { Name = "Int32", Namespace = "System" };
                var local = new ExternalType(store) { Name = "Local" };
                var typed = new AttributeProperty(store) { Name = "count", Type = number };
                var unnamespaced = new AttributeProperty(store) { Name = "local", Type = local };
                var untyped = new AttributeProperty(store) { Name = "loose" };
                var element = new ElementProperty(store) { Name = "item", Type = item };
                var untypedElement = new ElementProperty(store) { Name = "none" };

                // The shapes' icon decorators read the kind through the TypeName domain property.
                Assert.Equal("ConfigurationElement", typeName.GetValue(item));
                Assert.Equal("ConfigurationElementCollection", typeName.GetValue(new ConfigurationElementCollection(store) { Name = "Items" }));
                Assert.Equal("ConfigurationSection", typeName.GetValue(new ConfigurationSection(store) { Name = "Section" }));
                Assert.Equal("ConfigurationSectionGroup", typeName.GetValue(new ConfigurationSectionGroup(store) { Name = "Group" }));

                // A property's TypeName is built from its linked type and needs one.
                Assert.Equal("System.Int32", typed.TypeName);
                // With no namespace the dot is still added: nothing, then ".", then "Local" gives
                // ".Local".
                Assert.Equal(".Local", unnamespaced.TypeName);
                Assert.Equal(".Item", element.TypeName);
                // TypeName follows the linked type at read time: after item.Namespace becomes
                // "App", the same element property reports "App.Item".
                item.Namespace = "App";
                Assert.Equal("App.Item", element.TypeName);
                // Without a linked type the getter fails with NullReferenceException, so a type
                // must be linked before TypeName is read.
                Assert.Throws<NullReferenceException>(() => untyped.TypeName);
                Assert.Throws<NullReferenceException>(() => untypedElement.TypeName);
                t.Commit();
            }

            // Rolling back restores the new element's empty name without the name check and removes it.
            ConfigurationElement temp;
            // A second transaction on the committed model, used only to check what Rollback
            // undoes.
            using (Transaction t = store.TransactionManager.BeginTransaction("Add and undo"))
            {
                temp = new ConfigurationElement(store) { Name = "Temp", ConfigurationSectionModel = model };
                new AttributeProperty(store) { Name = "value", ConfigurationElement = temp };
                // Rollback reverts the Name assignment too; the empty name it restores would be
                // refused if set through the setter, as the previous test shows for an empty
                // string.
                t.Rollback();
            }
            // The test still holds a reference to temp, but the element is marked deleted.
            Assert.True(temp.IsDeleted);
            Assert.Empty(model.ConfigurationElements);
            // The rolled-back attribute property is looked for across every AttributeProperty in
            // the store, since it was never reachable through a held reference.
            Assert.DoesNotContain(store.ElementDirectory.FindElements<AttributeProperty>(), p => p.Name == "value");
        }

        [Fact]
        public void ACopyTakesAnOwnersEmbeddedChildrenAlongButNotAChildsOwner()
        {
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            // The filter answers, for each link and role player met while walking from an element,
            // whether a copy of that element takes it along.
            IElementVisitorFilter copy = new ConfigurationSectionDesignerDomainModel(store).GetClosureFilter(ClosureType.CopyClosure, null);
            using (Transaction t = store.TransactionManager.BeginTransaction("Build"))
            {
                var model = new ConfigurationSectionModel(store);
                var color = new EnumeratedType(store) { Name = "Color" };
                var validators = new PropertyValidators(store) { ConfigurationSectionModel = model };
                // Each tuple names one embedding link by its owner, child and the two role ids;
                // validators appears once as a child of model and once as the owner of the range
                // validator.
                var owned = new (ModelElement Owner, Guid OwnerRole, ModelElement Child, Guid ChildRole)[]
                {
                    (color, EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId, new EnumerationLiteral(store) { Name = "Red", EnumeratedType = color }, EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId),
                    (model, ConfigurationSectionModelHasPropertyValidators.ConfigurationSectionModelDomainRoleId, validators, ConfigurationSectionModelHasPropertyValidators.PropertyValidatorsDomainRoleId),
                    (validators, PropertyValidatorsHasValidators.PropertyValidatorsDomainRoleId, new IntegerValidator(store) { Name = "Range", PropertyValidators = validators }, PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId),
                    (model, ConfigurationSectionModelHasCustomTypeConverters.ConfigurationSectionModelDomainRoleId, new CustomTypeConverter(store) { Name = "Conv", ConfigurationSectionModel = model }, ConfigurationSectionModelHasCustomTypeConverters.CustomTypeConverterDomainRoleId),
                };
                foreach (var (owner, ownerRoleId, child, childRoleId) in owned)
                {
                    DomainRoleInfo ownerRole = store.DomainDataDirectory.GetDomainRole(ownerRoleId);
                    DomainRoleInfo childRole = store.DomainDataDirectory.GetDomainRole(childRoleId);
                    // The child plays its role in exactly one link, which Single both finds and
                    // asserts.
                    ElementLink link = childRole.GetElementLinks(child).Single();
                    // Walking from the owner, the copy must follow the embedding link.
                    Assert.Equal(VisitorFilterResult.Yes, copy.ShouldVisitRelationship(null, owner, ownerRole, ownerRole.DomainRelationship, link));
                    // Through that link the copy must also reach the child, so children travel
                    // with their owner.
                    Assert.Equal(VisitorFilterResult.Yes, copy.ShouldVisitRolePlayer(null, owner, link, childRole, child));
                    // Walking from the child back to its owner must not be a plain Yes; any other
                    // result passes, so copying a child never pulls in its owner.
                    Assert.NotEqual(VisitorFilterResult.Yes, copy.ShouldVisitRolePlayer(null, child, link, ownerRole, owner));
                }
                t.Commit();
            }
        }
    }
}
