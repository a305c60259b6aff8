/*
 * Checks the designer's connection rules at two levels: the builder classes'
 * CanAcceptSourceAndTarget and Connect called directly on model elements, and the diagram's
 * connect actions, reached through reflection, called on the shapes that present those elements.
 * One store holds a model root presented by a diagram in its own partition. Elements are added in
 * a later transaction so the diagram gives them shapes, and every link is made inside a
 * transaction. The order of assertions matters, because each refusal after a Connect relies on the
 * link that Connect just made.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class BuilderTests
    {
        /// <summary>
        /// Expects exactly one node shape presenting the element; Single throws when there is none
        /// or more than one.
        /// </summary>
        static NodeShape ShapeOf(ModelElement element)
        {
            return PresentationViewsSubject.GetPresentation(element).OfType<NodeShape>().Single();
        }

        /// <summary>The connection type of a connect action (internal to the designer) on the diagram, as a drag uses it.</summary>
        static ConnectionType ConnectionTypeOf(string connectAction, Diagram diagram)
        {
            // The connect action types are internal, so they are looked up by name in the designer
            // assembly; the true argument makes GetType throw rather than return null when the
            // name does not match.
            Type type = typeof(ConfigurationSectionDesignerDiagram).Assembly.GetType("ConfigurationSectionDesigner." + connectAction, true);
            // The action is built with the diagram as its only constructor argument.
            object action = Activator.CreateInstance(type, diagram);
            // GetConnectionTypes is non-public instance code, so it is invoked through reflection
            // with both arguments null, and its result is cast to an array of connection types.
            var types = (ConnectionType[])type.GetMethod("GetConnectionTypes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(action, new object[] { null, null });
            // Single also asserts that the action offers exactly one connection type.
            return types.Single();
        }

        [Fact]
        public void EachBuilderAndConnectActionLinksItsPairOnceAndRefusesAWrongOne()
        {
            // The store is built from the designer's domain model, so its classes and
            // relationships are known to it.
            var store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            ConfigurationSectionModel model;
            ConfigurationSectionDesignerDiagram diagram;
            using (Transaction t = store.TransactionManager.BeginTransaction("Create"))
            {
                model = new ConfigurationSectionModel(store);
                // The diagram lives in its own partition and presents the model root, and it
                // exists before any element is added, so the later transaction gives each new
                // element its shape.
                diagram = new ConfigurationSectionDesignerDiagram(new Partition(store));
                diagram.ModelElement = model;
                t.Commit();
            }
            ExternalType text, number;
            CustomTypeConverter converter;
            ConfigurationElement item, other;
            ConfigurationElementCollection items;
            ConfigurationSection section;
            ConfigurationSectionGroup group;
            Comment comment;
            // All elements join the model in one transaction and none is linked yet, so each check
            // below starts from empty relationships.
            using (Transaction t = store.TransactionManager.BeginTransaction("Add"))
            {
                text = new ExternalType(store) { Name = "String", ConfigurationSectionModel = model };
                number = new ExternalType(store) { Name = "Int32", ConfigurationSectionModel = model };
                converter = new CustomTypeConverter(store) { Name = "Conv", ConfigurationSectionModel = model };
                item = new ConfigurationElement(store) { Name = "Item", ConfigurationSectionModel = model };
                other = new ConfigurationElement(store) { Name = "Other", ConfigurationSectionModel = model };
                items = new ConfigurationElementCollection(store) { Name = "Items", ConfigurationSectionModel = model };
                section = new ConfigurationSection(store) { Name = "Section", ConfigurationSectionModel = model };
                group = new ConfigurationSectionGroup(store) { Name = "Group", ConfigurationSectionModel = model };
                comment = new Comment(store) { Text = "hi", ConfigurationSectionModel = model };
                t.Commit();
            }

            using (Transaction t = store.TransactionManager.BeginTransaction("Connect"))
            {
                // A converter gets one type.
                Assert.False(CustomTypeConverterHasTypeBuilder.CanAcceptSourceAndTarget(item, text));
                // Only a converter as source and a type as target pass: the wrong source on the
                // line above and the wrong target here are both refused.
                Assert.False(CustomTypeConverterHasTypeBuilder.CanAcceptSourceAndTarget(converter, comment));
                Assert.True(CustomTypeConverterHasTypeBuilder.CanAcceptSourceAndTarget(converter, text));
                Assert.IsType<CustomTypeConverterHasType>(CustomTypeConverterHasTypeBuilder.Connect(converter, text));
                Assert.Same(text, converter.Type);
                // Once the converter has a type, a second one is refused, and Connect throws
                // instead of replacing the existing link.
                Assert.False(CustomTypeConverterHasTypeBuilder.CanAcceptSourceAndTarget(converter, number));
                Assert.Throws<InvalidOperationException>(() => CustomTypeConverterHasTypeBuilder.Connect(converter, number));

                // A configuration type gets one base class.
                Assert.False(BaseConfigurationTypeHasBaseClassBuilder.CanAcceptSourceAndTarget(text, item));
                // One configuration element can take another as its base class, while an external
                // type as source was refused just above.
                Assert.True(BaseConfigurationTypeHasBaseClassBuilder.CanAcceptSourceAndTarget(other, item));
                Assert.IsType<BaseConfigurationTypeHasBaseClass>(BaseConfigurationTypeHasBaseClassBuilder.Connect(other, item));
                Assert.Same(item, other.BaseClass);
                // With a base class already set, another target, here a section, is refused.
                Assert.False(BaseConfigurationTypeHasBaseClassBuilder.CanAcceptSourceAndTarget(other, section));

                // A comment references any number of configuration items, each once.
                Assert.False(CommentsReferenceConfigurationItemsBuilder.CanAcceptSourceAndTarget(comment, text));
                Assert.False(CommentsReferenceConfigurationItemsBuilder.CanAcceptSourceAndTarget(item, comment));
                // The return value is not checked here; the next line shows that the same pair is
                // then refused, so a comment references an item only once.
                CommentsReferenceConfigurationItemsBuilder.Connect(comment, item);
                Assert.False(CommentsReferenceConfigurationItemsBuilder.CanAcceptSourceAndTarget(comment, item));
                // Other items stay acceptable, so one comment can reference several items.
                Assert.True(CommentsReferenceConfigurationItemsBuilder.CanAcceptSourceAndTarget(comment, section));
                Assert.Equal(new BaseConfigurationType[] { item }, comment.Subjects);
                t.Commit();
            }

            // The connect actions ask the builders about the shapes' elements; a compartment stands for its shape.
            string warning = null;
            // warning is a ref argument that the calls below may set; its value is never checked.
            ConnectionType itemType = ConnectionTypeOf("CollectionItemTypeConnectAction", diagram);
            // The Attributes compartment of the collection's shape, used below as a source to show
            // that a compartment counts as its parent shape.
            NodeShape itemsAttributes = ((CompartmentShape)ShapeOf(items)).FindCompartment("Attributes");
            // A null target asks only whether the source can start this connection: a collection
            // shape can, a group shape cannot.
            Assert.True(itemType.CanCreateConnection(ShapeOf(items), null, ref warning));
            Assert.False(itemType.CanCreateConnection(ShapeOf(group), null, ref warning));
            // A group is refused as the item type of a collection.
            Assert.False(itemType.CanCreateConnection(ShapeOf(items), ShapeOf(group), ref warning));
            Assert.True(itemType.CanCreateConnection(itemsAttributes, ShapeOf(item), ref warning));
            using (Transaction t = store.TransactionManager.BeginTransaction("Item type"))
            {
                // CreateConnection changes the model, so it runs inside a transaction; its last
                // argument is passed as null.
                itemType.CreateConnection(itemsAttributes, ShapeOf(item), null);
                t.Commit();
            }
            Assert.Same(item, items.ItemType);
            // With the item type set, the collection refuses another element, so the one-item-type
            // rule also holds through the action.
            Assert.False(itemType.CanCreateConnection(ShapeOf(items), ShapeOf(other), ref warning));

            ConnectionType commentConnector = ConnectionTypeOf("CommentConnectorConnectAction", diagram);
            // A comment connector runs from comment to item, so a section as source is refused,
            // and so is a comment to an item it already references.
            Assert.False(commentConnector.CanCreateConnection(ShapeOf(section), ShapeOf(comment), ref warning));
            Assert.False(commentConnector.CanCreateConnection(ShapeOf(comment), ShapeOf(item), ref warning));
            Assert.True(commentConnector.CanCreateConnection(ShapeOf(comment), ShapeOf(section), ref warning));
            using (Transaction t = store.TransactionManager.BeginTransaction("Comment"))
            {
                commentConnector.CreateConnection(ShapeOf(comment), ShapeOf(section), null);
                t.Commit();
            }
            // The connector added the section after the item, and Subjects keeps that order.
            Assert.Equal(new BaseConfigurationType[] { item, section }, comment.Subjects);
        }
    }
}
