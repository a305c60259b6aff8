using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	#region Designer diagram
	/// <summary>
	/// Abstract generated base for the designer diagram. It maps model elements to shapes and
	/// connectors, binds decorators to domain properties, and switches connect tools on mouse
	/// entry.
	/// </summary>
	[CLSCompliant(true)]
	[DomainObjectId("cf255b73-e2b7-4007-bc5d-80d166ffda9c")]
    [DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
    [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public abstract class ConfigurationSectionDesignerDiagramBase : global::Microsoft.VisualStudio.Modeling.Diagrams.Diagram
	{
		#region Methods
		/// <summary>
		/// Gets a shape instance for a ElementPropertyHasTypeConnector to use as a source shape.
		/// </summary>
		/// <param name="connector">Link shape requesting shape mapping.</param>
		/// <returns>NodeShape for connector.Source</returns>
		private global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape GetSourceShapeForElementPropertyHasTypeConnector(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector connector)
		{
			// The parent shape must be a NodeShape, or this cast throws InvalidCastException.
			return (global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape)connector.ParentShape;
		}
		
		/// <summary>
		/// Gets a model element actually playing the source role for a ElementPropertyHasTypeConnector.
		/// </summary>
		/// <param name="connector">Connector shape requesting mapping.</param>
		/// <returns>The model element whose PresentationViewsSubject would be use as a context for relationship searches. That element should support IModelElementMoniker.</returns>
		private global::Microsoft.VisualStudio.Modeling.ModelElement GetSourceRolePlayerForLinkMappedByElementPropertyHasTypeConnector(global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector connector)
		{
			// The role player is the model element of the connector's parent shape, not taken from
			// the link's own ends.
			return connector.ParentShape.ModelElement;
		}
		/// <summary>
		/// Gets a shape instance for a ConfigurationSectionPropertyHasConfigurationSectionConnector to use as a source shape.
		/// </summary>
		/// <param name="connector">Link shape requesting shape mapping.</param>
		/// <returns>NodeShape for connector.Source</returns>
		private global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape GetSourceShapeForConfigurationSectionPropertyHasConfigurationSectionConnector(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector connector)
		{
			return (global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape)connector.ParentShape;
		}
		
		/// <summary>
		/// Gets a model element actually playing the source role for a ConfigurationSectionPropertyHasConfigurationSectionConnector.
		/// </summary>
		/// <param name="connector">Connector shape requesting mapping.</param>
		/// <returns>The model element whose PresentationViewsSubject would be use as a context for relationship searches. That element should support IModelElementMoniker.</returns>
		private global::Microsoft.VisualStudio.Modeling.ModelElement GetSourceRolePlayerForLinkMappedByConfigurationSectionPropertyHasConfigurationSectionConnector(global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector connector)
		{
			return connector.ParentShape.ModelElement;
		}
		/// <summary>
		/// Gets a shape instance for a ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector to use as a source shape.
		/// </summary>
		/// <param name="connector">Link shape requesting shape mapping.</param>
		/// <returns>NodeShape for connector.Source</returns>
		private global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape GetSourceShapeForConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector connector)
		{
			return (global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape)connector.ParentShape;
		}
		
		/// <summary>
		/// Gets a model element actually playing the source role for a ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector.
		/// </summary>
		/// <param name="connector">Connector shape requesting mapping.</param>
		/// <returns>The model element whose PresentationViewsSubject would be use as a context for relationship searches. That element should support IModelElementMoniker.</returns>
		private global::Microsoft.VisualStudio.Modeling.ModelElement GetSourceRolePlayerForLinkMappedByConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector connector)
		{
			return connector.ParentShape.ModelElement;
		}
		#endregion
		#region Diagram overrides
        /// <summary>
        /// Gets the set of StyleSets used by the diagram.
        /// </summary>
        /// <remarks>
        /// This property returns the class-level style sets per compatibility with previous versions of the designer.
        /// </remarks>
        protected override global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet ClassStyleSet
        {
            get
            {
                // The style set is static, so it is built once and shared by every diagram of this
                // type. The null check has no locking.
                if (classStyleSet == null)
                {
                    classStyleSet = this.CreateClassStyleSet();
                }
                return classStyleSet;
            }
        }
		/// <summary>
		/// Gets a collection of ShapeFields, used by the diagram.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
        {
			get
			{
                // Shape fields are likewise static and lazily created, so every instance sees the
                // first list built.
                if (shapeFields == null)
                {
                    shapeFields = this.CreateShapeFields();
                }
				return shapeFields;
			}
		}

		/// <summary>
		/// Gets the toolbox filter attributes.
		/// </summary>
        /// <value>ToolboxItemFilterAttribute[]</value>
        /// <remarks>These filter attributes are used to control Toolbox content when this diagram is focused.</remarks>
		public override global::System.Collections.ICollection TargetToolboxItemFilterAttributes
        {
            get
            {
                // The Require filter means only toolbox items carrying the same filter string are
                // offered while this diagram has focus.
                return toolboxFilters;
            }
        }

		/// <summary>
		/// This property returns true if the embedded shapes should be automatically absorbed.
		/// </summary>
		public override bool ShouldAutoPlaceChildShapes
		{
			get
			{
				// Returning true lets new child shapes be placed automatically on the diagram.
				return true;
			}
		}
        
		/// <summary>
		/// Subscribes events that are only of interest if the diagram has a view.
		/// </summary>
		public void SubscribeCompartmentItemsEvents()
		{
			// The flag keeps the handlers from being added twice. Without a store nothing is
			// subscribed and the flag stays false, so a later call can try again.
			if (!this.subscribedCompartmentItemsEvents && Store != null)
			{
				this.subscribedCompartmentItemsEvents = true;
		
				
			    Store.EventManagerDirectory.ElementAdded.Add(new EventHandler<ElementAddedEventArgs>(this.CompartmentItemAdded));
			    Store.EventManagerDirectory.ElementDeleted.Add(new EventHandler<ElementDeletedEventArgs>(this.CompartmentItemDeleted));
			    Store.EventManagerDirectory.ElementPropertyChanged.Add(new EventHandler<ElementPropertyChangedEventArgs>(this.CompartmentItemPropertyChanged));
			    Store.EventManagerDirectory.RolePlayerChanged.Add(new EventHandler<RolePlayerChangedEventArgs>(this.CompartmentItemRolePlayerChanged));
			    Store.EventManagerDirectory.RolePlayerOrderChanged.Add(new EventHandler<RolePlayerOrderChangedEventArgs>(this.CompartmentItemRolePlayerOrderChanged));
			}
		}
		/// <summary>
		/// Releases event subscriptions that are only of interest if the diagram has a view.
		/// </summary>
		public void UnsubscribeCompartmentItemsEvents()
		{
			// Unsubscribing only when the flag is set makes repeated calls harmless, including the
			// call made from Dispose.
			if (this.subscribedCompartmentItemsEvents)
			{
				// Removal uses new delegate instances. This works because delegates to the same
				// method on the same target compare equal.
				Store.EventManagerDirectory.ElementAdded.Remove(new EventHandler<ElementAddedEventArgs>(this.CompartmentItemAdded));
			    Store.EventManagerDirectory.ElementDeleted.Remove(new EventHandler<ElementDeletedEventArgs>(this.CompartmentItemDeleted));
			    Store.EventManagerDirectory.ElementPropertyChanged.Remove(new EventHandler<ElementPropertyChangedEventArgs>(this.CompartmentItemPropertyChanged));
			    Store.EventManagerDirectory.RolePlayerChanged.Remove(new EventHandler<RolePlayerChangedEventArgs>(this.CompartmentItemRolePlayerChanged));
			    Store.EventManagerDirectory.RolePlayerOrderChanged.Remove(new EventHandler<RolePlayerOrderChangedEventArgs>(this.CompartmentItemRolePlayerOrderChanged));

				this.subscribedCompartmentItemsEvents = false;
			}
		}
		private void CompartmentItemAdded(object sender, ElementAddedEventArgs e)
		{
			// fullyConnected is false while the store is undoing, redoing or rolling back, and
			// true otherwise. The rule receives this state.
			bool fullyConnected = !e.ModelElement.Store.InUndoRedoOrRollback;
			
			global::ConfigurationSectionDesigner.CompartmentItemAddRule.ElementAdded(e, fullyConnected);
		}
		private void CompartmentItemDeleted(object sender, ElementDeletedEventArgs e)
		{
			bool fullyConnected = !e.ModelElement.Store.InUndoRedoOrRollback;
			
			global::ConfigurationSectionDesigner.CompartmentItemDeleteRule.ElementDeleted(e, fullyConnected);
		}
		private void CompartmentItemPropertyChanged(object sender, ElementPropertyChangedEventArgs e)
		{
			bool fullyConnected = !e.ModelElement.Store.InUndoRedoOrRollback;
			
			global::ConfigurationSectionDesigner.CompartmentItemChangeRule.ElementPropertyChanged(e, fullyConnected);
		}
		private void CompartmentItemRolePlayerChanged(object sender, RolePlayerChangedEventArgs e)
		{
			// Role-player events carry a link rather than an element, so the store is reached
			// through the link.
			bool fullyConnected = !e.ElementLink.Store.InUndoRedoOrRollback;
			
			global::ConfigurationSectionDesigner.CompartmentItemRolePlayerChangeRule.RolePlayerChanged(e, fullyConnected);
		}
		private void CompartmentItemRolePlayerOrderChanged(object sender, RolePlayerOrderChangedEventArgs e)
		{
			bool fullyConnected = !e.Link.Store.InUndoRedoOrRollback;
			
			global::ConfigurationSectionDesigner.CompartmentItemRolePlayerPositionChangeRule.RolePlayerPositionChanged(e, fullyConnected);
		}
		/// <summary>
		/// Determines whether a shape for the domain model element will be added to the current diagram.
		/// </summary>
		/// <param name="element">The domain model element.</param>
		/// <returns>true if a shape should be added, false if not.</returns>
		protected override bool ShouldAddShapeForElement(global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// Every element offered to the diagram gets a shape. No element is filtered out here.
			return true;
		}
		/// <summary>
		/// Configure child shapes after they are created and connected to parent shapes by ShapeMap and after absorption.
        /// Occurs after the shape has been placed on a diagram surface.
		/// </summary>
		/// <param name="child">Child shape.</param>
		/// <param name="createdDuringViewFixup">Child created during initialize or view fixup.</param>
		protected override void OnChildConfiguring(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement child, bool createdDuringViewFixup)
		{
			// Link shapes are connected here rather than by the base class. Their ends come from
			// GetSourceAndTargetForConnector, so the three parent-hosted connectors attach to
			// their parent shape.
			global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape shape = child as global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape;
			if (shape == null)
			{
				base.OnChildConfiguring(child, createdDuringViewFixup);
			}
			else
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape fromShape, toShape;
				this.GetSourceAndTargetForConnector(shape, out fromShape, out toShape);
				// Connect is still called in release builds even if an end is null, because
				// Debug.Assert does nothing there.
				global::System.Diagnostics.Debug.Assert(fromShape != null && toShape != null, "Unable to find source and target shapes for connector.");
				shape.Connect(fromShape, toShape);
			}
		}
#pragma warning restore 108, 114
		internal void GetSourceAndTargetForConnector(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector, out global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape sourceShape, out global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape targetShape)
		{
			sourceShape = null;
			targetShape = null;
			if (connector is global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector) { sourceShape = this.GetSourceShapeForElementPropertyHasTypeConnector((global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector)connector); }
			if (connector is global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector) { sourceShape = this.GetSourceShapeForConfigurationSectionPropertyHasConfigurationSectionConnector((global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector)connector); }
			if (connector is global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector) { sourceShape = this.GetSourceShapeForConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector((global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector)connector); }
			// Only the source end has a type-specific rule, and only for three connector types.
			// The target is never set above, so it always comes from the link's end shapes below.
			// Either end may still be null if no shape for that role player is on this diagram.
			if(sourceShape == null || targetShape == null)
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape[] endShapes = this.GetEndShapesForConnector(connector);
				if(sourceShape == null)
				{
					// Index 0 holds the shape of the link's first linked element and index 1 the
					// second. Both are null when the connector's element is not a two-ended link.
					sourceShape = endShapes[0];
				}
				if(targetShape == null)
				{
					targetShape = endShapes[1];
				}
			}
		}
		private global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape[] GetEndShapesForConnector(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector)
		{
			global::Microsoft.VisualStudio.Modeling.ElementLink link = connector.ModelElement as global::Microsoft.VisualStudio.Modeling.ElementLink;
			global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape fromShape = null;
			global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape toShape = null;
			if (link != null)
			{
				global::System.Collections.ObjectModel.ReadOnlyCollection<global::Microsoft.VisualStudio.Modeling.ModelElement> pair = link.LinkedElements;
				// Only links with exactly two linked elements are resolved. Any other count leaves
				// both ends null, which trips the assert in OnChildConfiguring.
				if (pair.Count == 2)
				{
					global::Microsoft.VisualStudio.Modeling.Diagrams.Diagram current = this.Diagram;

					global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement> fromPresentationElements = global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(pair[0]);
					foreach (global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement fromPresentationElement in fromPresentationElements)
					{
						global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape currentNodeShape = fromPresentationElement as global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape;
						// A model element can have shapes on several diagrams. Only a node shape
						// on this diagram qualifies, and the first one found wins.
						if (currentNodeShape != null && currentNodeShape.Diagram == current)
						{
							fromShape = currentNodeShape;
							break;
						}
					}
					
					global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement> toPresentationElements = global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(pair[1]);
					foreach( global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement toPresentationElement in toPresentationElements )
					{
						global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape currentNodeShape = toPresentationElement as global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape;
						if (currentNodeShape != null && currentNodeShape.Diagram == current)
						{
							toShape = currentNodeShape;
							break;
						}
					}

				}
			}
			return new global::Microsoft.VisualStudio.Modeling.Diagrams.NodeShape[] { fromShape, toShape };
		}
		/// <summary>
		/// Finds the model element that should be used to locate relationship elements when determining if a model 
		/// element linked to by a connector should be added to a diagram. When implementing this method you should 
		/// return the model element that is the source of the connector for unidirectional links and one of the member 
		/// elements for bidirectional links.
		/// </summary>
		/// <param name="connector">The connector to check.</param>
		/// <returns>The model element to be used as the source for generation rules.</returns>
		/// <remarks>This method is automatically called when elements are created or modified in the model.</remarks>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement GetSourceRolePlayerForLinkMappedByConnector(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector)
		{
			global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector elementPropertyHasTypeConnector = connector as global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector;
			if (elementPropertyHasTypeConnector != null)
			{
				// The three parent-hosted connectors use their parent's element as source. All
				// other connectors use the base behaviour.
				return GetSourceRolePlayerForLinkMappedByElementPropertyHasTypeConnector(elementPropertyHasTypeConnector);
			}
			global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector configurationSectionPropertyHasConfigurationSectionConnector = connector as global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector;
			if (configurationSectionPropertyHasConfigurationSectionConnector != null)
			{
				return GetSourceRolePlayerForLinkMappedByConfigurationSectionPropertyHasConfigurationSectionConnector(configurationSectionPropertyHasConfigurationSectionConnector);
			}
			global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector configurationSectionGroupHasConfigurationSectionGroupPropertiesConnector = connector as global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector;
			if (configurationSectionGroupHasConfigurationSectionGroupPropertiesConnector != null)
			{
				return GetSourceRolePlayerForLinkMappedByConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(configurationSectionGroupHasConfigurationSectionGroupPropertiesConnector);
			}
			return base.GetSourceRolePlayerForLinkMappedByConnector(connector);
		}
		/// <summary>
		/// Finds the model element that should be used to locate relationship elements when determining if a model 
		/// element linked to by a connector should be added to a diagram. When implementing this method you should 
		/// return the model element that is the target of the connector for unidirectional links and one of the member 
		/// elements for bidirectional links.
		/// </summary>
		/// <param name="connector">The connector to check.</param>
		/// <returns>The model element to be used as the target for generation rules.</returns>
		/// <remarks>This method is automatically called when elements are created or modified in the model.</remarks>
		protected override global::Microsoft.VisualStudio.Modeling.ModelElement GetTargetRolePlayerForLinkMappedByConnector(global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape connector)
		{
			// No connector type overrides the target, so the base rule always applies.
			return base.GetTargetRolePlayerForLinkMappedByConnector(connector);
		}
		/// <summary>
		/// Creates a shape for the specified model element.
		/// </summary>
		/// <param name="element">The model element for which to create a shape.</param>
		/// <returns>The newly-created shape.</returns>
		protected override global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement CreateChildShape(global::Microsoft.VisualStudio.Modeling.ModelElement element)
		{
			// The branches are tested in order and the first match wins. If an element type
			// derives from one tested earlier, it gets the earlier shape. More specific types must
			// therefore stay above broader ones such as BaseConfigurationType.
			if (element is global::ConfigurationSectionDesigner.ConfigurationSection)
			{
				global::ConfigurationSectionDesigner.ConfigurationSectionShape shape = new global::ConfigurationSectionDesigner.ConfigurationSectionShape(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				if(shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			else if (element is global::ConfigurationSectionDesigner.ConfigurationElementCollection)
			{
				global::ConfigurationSectionDesigner.ConfigurationElementCollectionShape shape = new global::ConfigurationSectionDesigner.ConfigurationElementCollectionShape(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				if(shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			else if (element is global::ConfigurationSectionDesigner.ConfigurationElement)
			{
				global::ConfigurationSectionDesigner.ConfigurationElementShape shape = new global::ConfigurationSectionDesigner.ConfigurationElementShape(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				if(shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			else if (element is global::ConfigurationSectionDesigner.ConfigurationSectionGroup)
			{
				global::ConfigurationSectionDesigner.ConfigurationSectionGroupShape shape = new global::ConfigurationSectionDesigner.ConfigurationSectionGroupShape(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				if(shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			else if (element is global::ConfigurationSectionDesigner.BaseConfigurationType)
			{
				global::ConfigurationSectionDesigner.ConfigurationShape shape = new global::ConfigurationSectionDesigner.ConfigurationShape(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				if(shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			else if (element is global::ConfigurationSectionDesigner.Comment)
			{
				global::ConfigurationSectionDesigner.CommentBoxShape shape = new global::ConfigurationSectionDesigner.CommentBoxShape(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				if(shape != null) shape.Size = shape.DefaultSize;
				return shape;
			}

			else if (element is global::ConfigurationSectionDesigner.ElementPropertyHasType)
			{
				global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector link = new global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				return link;
			}

			else if (element is global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemType)
			{
				global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector link = new global::ConfigurationSectionDesigner.ConfigurationElementCollectionHasItemTypeConnector(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				return link;
			}

			else if (element is global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection)
			{
				global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector link = new global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSectionConnector(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				return link;
			}

			else if (element is global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup)
			{
				global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector link = new global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupPropertiesConnector(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				return link;
			}

			else if (element is global::ConfigurationSectionDesigner.BaseConfigurationTypeHasBaseClass)
			{
				global::ConfigurationSectionDesigner.InheritanceConnector link = new global::ConfigurationSectionDesigner.InheritanceConnector(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				return link;
			}

			else if (element is global::ConfigurationSectionDesigner.CommentsReferenceConfigurationItems)
			{
				global::ConfigurationSectionDesigner.CommentLink link = new global::ConfigurationSectionDesigner.CommentLink(Partition, new global::Microsoft.VisualStudio.Modeling.PropertyAssignment[]{});
				return link;
			}
			// Elements matching none of the types above fall back to the base class.
			return base.CreateChildShape(element);
		}
		/// <summary>
		/// Allows the diagram to populate the map adding additional DecoratorMaps.
		/// </summary>
		/// <param name="shapeFields">A collection of ShapeFields which map ShapeFields to Decorators and BasePresentationItem subclasses.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);
			// These handlers fill in decorator bindings when each shape type finishes creating its
			// decorators. The maps are static, so they serve every shape instance.
			global::ConfigurationSectionDesigner.ConfigurationShapeBase.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationShapeDecoratorMap.OnDecoratorsInitialized);
			global::ConfigurationSectionDesigner.ConfigurationElementShapeBase.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationElementShapeDecoratorMap.OnDecoratorsInitialized);
			global::ConfigurationSectionDesigner.ConfigurationSectionShape.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationSectionShapeDecoratorMap.OnDecoratorsInitialized);
			global::ConfigurationSectionDesigner.ConfigurationElementCollectionShape.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationElementCollectionShapeDecoratorMap.OnDecoratorsInitialized);
			global::ConfigurationSectionDesigner.ConfigurationSectionGroupShapeBase.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationSectionGroupShapeDecoratorMap.OnDecoratorsInitialized);
			global::ConfigurationSectionDesigner.CommentBoxShapeBase.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.CommentBoxShapeDecoratorMap.OnDecoratorsInitialized);
			global::ConfigurationSectionDesigner.ElementPropertyHasTypeConnector.DecoratorsInitialized += new System.EventHandler(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ElementPropertyHasTypeConnectorDecoratorMap.OnDecoratorsInitialized);
		}

		private static global::System.ComponentModel.ToolboxItemFilterAttribute[] toolboxFilters = new global::System.ComponentModel.ToolboxItemFilterAttribute[]
{
new global::System.ComponentModel.ToolboxItemFilterAttribute  ("ConfigurationSectionDesigner.1.0", global::System.ComponentModel.ToolboxItemFilterType.Require),
};
		#endregion
		#region Action overrides and protected virtuals
		/// <summary>
		/// Determines whether the view is interested in processing the filter string.
        /// Do not call this method during a transaction.
		/// </summary>
		/// <param name="activeView">The view that has the focus, or null if no view has the focus.</param>
		/// <param name="filter">Toolbox filter string.</param>
		/// <returns>true if the filter is supported by the toolbox. Otherwise, false.</returns>
		protected virtual bool SelectedToolboxItemSupportsFilterString(global::Microsoft.VisualStudio.Modeling.Diagrams.DiagramView activeView, string filter)
		{
			return activeView.SelectedToolboxItemSupportsFilterString(filter);
		}

		/// <summary>
		/// Invoked when the mouse enters a diagram surface.
		/// </summary>
		/// <param name="pointArgs">The event args.</param>
		public override void OnViewMouseEnter(Microsoft.VisualStudio.Modeling.Diagrams.DiagramPointEventArgs pointArgs)
		{
			// A null argument throws before any view or action is touched.
			if (pointArgs == null)
			{
				throw new ArgumentNullException("pointArgs");
			}

			Microsoft.VisualStudio.Modeling.Diagrams.DiagramView activeView = this.ActiveDiagramView;
			if (activeView != null)
			{
				Microsoft.VisualStudio.Modeling.Diagrams.MouseAction transactionActivationAction = null;
				// The filters are checked in this order. If the selected item supports both
				// strings, the collection item type action is used.
				if (SelectedToolboxItemSupportsFilterString(activeView, @"CollectionItemType.1.0"))
				{
					// Each connect action is created once per diagram and reused. Its deactivation
					// handler is attached only at creation, so it is never subscribed twice.
					if (this.collectionItemTypeConnectAction == null)
					{
						this.collectionItemTypeConnectAction = new global::ConfigurationSectionDesigner.CollectionItemTypeConnectAction(this);
						this.collectionItemTypeConnectAction.MouseActionDeactivated += this.OnConnectActionDeactivated;
					}
					transactionActivationAction = this.collectionItemTypeConnectAction;
				}
				else if (SelectedToolboxItemSupportsFilterString(activeView, @"CommentConnector.1.0"))
				{
					if (this.commentConnectorConnectAction == null)
					{
						this.commentConnectorConnectAction = new global::ConfigurationSectionDesigner.CommentConnectorConnectAction(this);
						this.commentConnectorConnectAction.MouseActionDeactivated += this.OnConnectActionDeactivated;
					}
					transactionActivationAction = this.commentConnectorConnectAction;
				}
				else
				{
					// We get here if none of the tools on this diagram are selected.
					transactionActivationAction = null;
				}

				// The action is only reassigned when it differs from the current one. This avoids
				// needless deactivation each time the mouse enters the view.
				if (pointArgs.DiagramClientView.ActiveMouseAction != transactionActivationAction)
				{
					try
					{
						// The flag is raised while the active action is swapped. Deactivating the
						// previous action then does not mark the selected toolbox item as used.
						// The finally block resets the flag even if the setter throws.
						this.changingMouseAction = true;
						pointArgs.DiagramClientView.ActiveMouseAction = transactionActivationAction;
					}
					finally
					{
						this.changingMouseAction = false;
					}
				}
			}
		}

		/// <summary>
		/// Called when a connect action is deactivated. Clears the selected toolbox item if required.
		/// </summary>
		private void OnConnectActionDeactivated(object sender, DiagramEventArgs e)
		{
		    this.OnMouseActionDeactivated();
		}

		/// <summary>
		/// Called when a generic mouse action is deactivated.
		/// </summary>
		protected virtual void OnMouseActionDeactivated()
		{
			Microsoft.VisualStudio.Modeling.Diagrams.DiagramView activeView = this.ActiveDiagramView;
			if (activeView != null && activeView.Toolbox != null)
			{
				// A transaction is about to be active. Only clear the selected tool if we didn't just deactivate this
				// to re-enter a transaction.
				if (!this.changingMouseAction)
				{
					activeView.Toolbox.SelectedToolboxItemUsed();
				}
			}
		}

		/// <summary>
		/// Frees all resources owned by this diagram.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Connect actions are disposed and store events released only on explicit
				// disposal. The base Dispose runs in every case through the finally block.
				if (disposing)
				{
					if (collectionItemTypeConnectAction != null)
					{
						collectionItemTypeConnectAction.Dispose();
						collectionItemTypeConnectAction = null;
					}
					if (commentConnectorConnectAction != null)
					{
						commentConnectorConnectAction.Dispose();
						commentConnectorConnectAction = null;
					}
					UnsubscribeCompartmentItemsEvents();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion
		#region Member Data and constructor
		/// <summary>
		/// This value must match the DomainObjectId on the class.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid("cf255b73-e2b7-4007-bc5d-80d166ffda9c");
		internal static class ConfigurationShapeDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
				global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo info;
			
				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.TypeBase.NameDomainPropertyId);
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierDomainPropertyId);
				// NameDecorator is shown only while InheritanceModifier is None or Sealed.
				info.FilteringValues.Add("None");
				info.FilteringValues.Add("Sealed");
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateVisibilityWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId);
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "DescriptionDecorator").AssociateValueWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId);
				// Each icon decorator is visible only when TypeName equals its one filter value.
				// At most one of the four icons shows at a time.
				info.FilteringValues.Add("ConfigurationElement");
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "IconDecoratorConfigurationElement").AssociateVisibilityWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId);
				info.FilteringValues.Add("ConfigurationElementCollection");
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "IconDecoratorConfigurationElementCollection").AssociateVisibilityWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId);
				info.FilteringValues.Add("ConfigurationSection");
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "IconDecoratorConfigurationSection").AssociateVisibilityWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.TypeNameDomainPropertyId);
				info.FilteringValues.Add("ConfigurationSectionGroup");
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "IconDecoratorConfigurationSectionGroup").AssociateVisibilityWith(shape.Store, info);

				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.TypeBase.NameDomainPropertyId);
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "AbstractNameDecorator").AssociateValueWith(shape.Store, info);
				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.BaseConfigurationType.InheritanceModifierDomainPropertyId);
				// AbstractNameDecorator shows the same name only for Abstract. For these three
				// modifier values exactly one of the two name decorators is visible.
				info.FilteringValues.Add("Abstract");
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "AbstractNameDecorator").AssociateVisibilityWith(shape.Store, info);

			}
		}
		internal static class ConfigurationElementShapeDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				// Element shapes reuse the base configuration shape bindings unchanged.
				global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationShapeDecoratorMap.OnDecoratorsInitialized(sender, e);
			}
		}
		internal static class ConfigurationSectionShapeDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				// Section shapes pass through the element map, which in turn applies the
				// configuration shape bindings.
				global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationElementShapeDecoratorMap.OnDecoratorsInitialized(sender, e);
			}
		}
		internal static class ConfigurationElementCollectionShapeDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				// Collection shapes follow the same chain as section shapes.
				global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationElementShapeDecoratorMap.OnDecoratorsInitialized(sender, e);
			}
		}
		internal static class ConfigurationSectionGroupShapeDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				// Group shapes go straight to the configuration shape bindings.
				global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagramBase.ConfigurationShapeDecoratorMap.OnDecoratorsInitialized(sender, e);
			}
		}
		internal static class CommentBoxShapeDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
				global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo info;
			
				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.Comment.TextDomainPropertyId);
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "Comment").AssociateValueWith(shape.Store, info);

			}
		}
		internal static class ElementPropertyHasTypeConnectorDecoratorMap
		{
			public static void OnDecoratorsInitialized(object sender, System.EventArgs e)
			{
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement shape = (global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement)sender;
				global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo info;
			
				info = new global::Microsoft.VisualStudio.Modeling.Diagrams.AssociatedPropertyInfo(global::ConfigurationSectionDesigner.ConfigurationProperty.NameDomainPropertyId);
				// The connector's label shows the Name of the ElementProperty at the link's end.
				// The navigators map between the connector and that property in both directions.
				info.PresentationDomainNavigator = new global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationDomainNavigator(NameDecoratorPresentationToDomain);
				info.DomainPresentationNavigator = new global::Microsoft.VisualStudio.Modeling.Diagrams.DomainPresentationNavigator(NameDecoratorDomainToPresentation);
				global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindDecorator(shape.Decorators, "NameDecorator").AssociateValueWith(shape.Store, info);

			}
			public static global::Microsoft.VisualStudio.Modeling.ModelElement NameDecoratorPresentationToDomain(global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement presentation)
			{
				global::ConfigurationSectionDesigner.ElementPropertyHasType rootElement = presentation.ModelElement as global::ConfigurationSectionDesigner.ElementPropertyHasType;
				if (rootElement != null) 
				{
					// A link without an ElementProperty yields null, so the label has no source
					// element.
					global::ConfigurationSectionDesigner.ElementProperty result = rootElement.ElementProperty;
					if (result == null) return null;
					return result;
				}
				return null;
			}
			public static global::System.Collections.Generic.ICollection<global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationElement> NameDecoratorDomainToPresentation(global::Microsoft.VisualStudio.Modeling.ModelElement modelElement)
			{
				// check if the parent element has been deleted. In this case,
				// redirect the relative path navigation to the diagram itself
				global::ConfigurationSectionDesigner.ElementProperty element = modelElement as global::ConfigurationSectionDesigner.ElementProperty;
				if (element != null)
				{
					// For a deleted property, every diagram of this type is returned, found
					// including derived types. The refresh then targets the diagrams rather than a
					// connector that may be gone.
					if (element.IsDeleted)
					{
						global::System.Collections.ObjectModel.ReadOnlyCollection<global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram> diagrams = modelElement.Store.ElementDirectory.FindElements<global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram>(true);
						global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram[] diagramsArray = new global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDiagram[diagrams.Count];
						diagrams.CopyTo(diagramsArray,0);
						return diagramsArray;
					}
					else
					{
						// A property with no type link has no connector to update, so null is
						// returned.
						global::ConfigurationSectionDesigner.ElementPropertyHasType nextElement = global::ConfigurationSectionDesigner.ElementPropertyHasType.GetLinkToType(element);
						if (nextElement == null) return null;
						return global::Microsoft.VisualStudio.Modeling.Diagrams.PresentationViewsSubject.GetPresentation(nextElement);
					}
				}
				return null;
			}

		}
		#endregion
        #region Compatibility properties
        // storage for singleton class-level objects
        private static global::Microsoft.VisualStudio.Modeling.Diagrams.StyleSet classStyleSet;
        private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;
        #endregion
		private bool subscribedCompartmentItemsEvents;
		private bool changingMouseAction;
		private global::ConfigurationSectionDesigner.CollectionItemTypeConnectAction collectionItemTypeConnectAction;
		private global::ConfigurationSectionDesigner.CommentConnectorConnectAction commentConnectorConnectAction;
		/// <summary>
		/// Only derived diagrams construct this class, within the given partition.
		/// </summary>
		protected ConfigurationSectionDesignerDiagramBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
	}
    #endregion
}
