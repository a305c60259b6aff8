/*
 * Checks that the diagram keeps its shapes, connectors and compartment lists in step with the
 * model. Each test builds a fresh store through BuildDiagramAndModel, which adds the model
 * elements only after the diagram exists. Edits are then committed in transactions, and the test
 * inspects the presentation that each commit left.
 */
using System.Linq;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace ConfigurationSectionDesigner.Tests
{
    public class DiagramTests
    {
        private Store store;
        private ConfigurationSectionModel model;
        private ConfigurationSectionDesignerDiagram diagram;
        private ConfigurationElement item;
        private ConfigurationElementCollection items;
        private ConfigurationSection section;
        private AttributeProperty key;
        private ElementProperty itemsProperty;
        private Comment comment;

        /// <summary>
        /// A diagram made as the host makes one (in its own partition, presenting the model root), then a model
        /// added to it in a later transaction.
        /// </summary>
        private void BuildDiagramAndModel()
        {
            store = new Store(typeof(ConfigurationSectionDesignerDomainModel));
            using (Transaction t = store.TransactionManager.BeginTransaction("Create"))
            {
                model = new ConfigurationSectionModel(store);
                diagram = new ConfigurationSectionDesignerDiagram(new Partition(store));
                diagram.ModelElement = model;
                t.Commit();
            }
            using (Transaction t = store.TransactionManager.BeginTransaction("Add"))
            {
                var text = new ExternalType(store) { Name = "String", Namespace = "System", ConfigurationSectionModel = model };
                item = new ConfigurationElement(store) { Name = "Item", ConfigurationSectionModel = model };
                key = new AttributeProperty(store) { Name = "key", ConfigurationElement = item, Type = text };
                items = new ConfigurationElementCollection(store) { Name = "Items", ConfigurationSectionModel = model, ItemType = item };
                section = new ConfigurationSection(store) { Name = "MySection", ConfigurationSectionModel = model };
                itemsProperty = new ElementProperty(store) { Name = "items", ConfigurationElement = section, Type = items };
                comment = new Comment(store) { Text = "hi", ConfigurationSectionModel = model };
                comment.Subjects.Add(item);
                t.Commit();
            }
        }

        /// <summary>
        /// Fails unless the element has exactly one presentation and that presentation is exactly
        /// of type T.
        /// </summary>
        private T ShapeOf<T>(ModelElement element) where T : ShapeElement
        {
            return Assert.IsType<T>(PresentationViewsSubject.GetPresentation(element).Single());
        }

        private static string[] Texts(ShapeElement shape, string compartment)
        {
            // Reads the display texts of a named list compartment; the casts throw if the shape or
            // the compartment is of another kind.
            return ((ElementListCompartment)((CompartmentShape)shape).FindCompartment(compartment)).ItemTexts.ToArray();
        }

        [Fact]
        public void AddedElementsGetTheirShapesConnectorsAndCompartmentLists()
        {
            BuildDiagramAndModel();

            var itemShape = ShapeOf<ConfigurationElementShape>(item);
            var itemsShape = ShapeOf<ConfigurationElementCollectionShape>(items);
            var sectionShape = ShapeOf<ConfigurationSectionShape>(section);
            var commentShape = ShapeOf<CommentBoxShape>(comment);
            // Top-level shapes are nested directly in the diagram.
            Assert.All(new NodeShape[] { itemShape, itemsShape, sectionShape, commentShape }, s => Assert.Same(diagram, s.ParentShape));
            // Type definitions and properties have no shape of their own.
            Assert.Equal(4, diagram.NestedChildShapes.OfType<NodeShape>().Count());

            // Each relationship that gets a connector is found in the store, and its connector
            // must run from the source element's shape to the target element's shape.
            var itemType = ShapeOf<ConfigurationElementCollectionHasItemTypeConnector>(store.ElementDirectory.FindElements<ConfigurationElementCollectionHasItemType>().Single());
            Assert.Same(itemsShape, itemType.FromShape);
            Assert.Same(itemShape, itemType.ToShape);
            var propertyType = ShapeOf<ElementPropertyHasTypeConnector>(store.ElementDirectory.FindElements<ElementPropertyHasType>().Single());
            Assert.Same(sectionShape, propertyType.FromShape);
            Assert.Same(itemsShape, propertyType.ToShape);
            var commentLink = ShapeOf<CommentLink>(store.ElementDirectory.FindElements<CommentsReferenceConfigurationItems>().Single());
            Assert.Same(commentShape, commentLink.FromShape);
            Assert.Same(itemShape, commentLink.ToShape);
            // Only these three links are drawn; the other links made in BuildDiagramAndModel, such
            // as key's type, get no connector.
            Assert.Equal(3, store.ElementDirectory.FindElements<BinaryLinkShape>(true).Count);

            // Attributes lists an element's attribute properties and Elements its element
            // properties; the collection shape's Attributes list is empty.
            Assert.Equal(new[] { "key" }, Texts(itemShape, "Attributes"));
            Assert.Empty(Texts(itemShape, "Elements"));
            Assert.Equal(new[] { "items" }, Texts(sectionShape, "Elements"));
            Assert.Empty(Texts(itemsShape, "Attributes"));
        }

        [Fact]
        public void CompartmentsAndConnectorsFollowEditsAndDeletes()
        {
            BuildDiagramAndModel();
            var itemShape = ShapeOf<ConfigurationElementShape>(item);
            ConfigurationSectionGroup group;
            using (Transaction t = store.TransactionManager.BeginTransaction("Edit"))
            {
                key.Name = "id";
                // A property added to an existing element appears in its compartment after the
                // commit, after the entry already there.
                new AttributeProperty(store) { Name = "extra", ConfigurationElement = item };
                group = new ConfigurationSectionGroup(store) { Name = "Group", ConfigurationSectionModel = model };
                // Placing the section in the group lists the section's name in the group's
                // Sections compartment.
                new ConfigurationSectionProperty(store) { ConfigurationSectionGroup = group, ContainedConfigurationSection = section };
                t.Commit();
            }
            Assert.Equal(new[] { "id", "extra" }, Texts(itemShape, "Attributes"));
            var groupShape = ShapeOf<ConfigurationSectionGroupShape>(group);
            Assert.Equal(new[] { "MySection" }, Texts(groupShape, "Sections"));

            using (Transaction t = store.TransactionManager.BeginTransaction("Rename and delete"))
            {
                // Deleting a property removes its entry, and renaming a property or a section
                // updates the compartments that list them.
                key.Delete();
                itemsProperty.Name = "list";
                section.Name = "Renamed";
                t.Commit();
            }
            Assert.Equal(new[] { "extra" }, Texts(itemShape, "Attributes"));
            Assert.Equal(new[] { "list" }, Texts(ShapeOf<ConfigurationSectionShape>(section), "Elements"));
            Assert.Equal(new[] { "Renamed" }, Texts(groupShape, "Sections"));

            var itemsShape = ShapeOf<ConfigurationElementCollectionShape>(items);
            var commentShape = ShapeOf<CommentBoxShape>(comment);
            using (Transaction t = store.TransactionManager.BeginTransaction("Delete element"))
            {
                // Deleting the item removes its shape and the connectors of its links, but the
                // shapes at the other ends remain.
                item.Delete();
                t.Commit();
            }
            Assert.True(itemShape.IsDeleted);
            Assert.Empty(store.ElementDirectory.FindElements<ConfigurationElementCollectionHasItemTypeConnector>());
            Assert.Empty(store.ElementDirectory.FindElements<CommentLink>());
            Assert.False(itemsShape.IsDeleted);
            Assert.False(commentShape.IsDeleted);
            // The connector from the section to the collection stays, since neither of its ends
            // was deleted.
            Assert.Single(store.ElementDirectory.FindElements<ElementPropertyHasTypeConnector>());
        }
    }
}
