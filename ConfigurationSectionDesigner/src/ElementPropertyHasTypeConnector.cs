namespace ConfigurationSectionDesigner
{
	#region ElementPropertyHasTypeConnector

	/// <summary>
	/// Diagram class ElementPropertyHasTypeConnector.
	/// Connects a configuration element's shape to the shape of the type of one of its element properties
	/// (ElementPropertyHasType). It is hosted in the element's shape, whose compartment lists the property, and its
	/// NameDecorator shows the property's name.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("25ca3e76-06a7-4313-a7b7-c465d38c4453")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ElementPropertyHasTypeConnector.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ElementPropertyHasTypeConnector.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ElementPropertyHasTypeConnector : global::Microsoft.VisualStudio.Modeling.Diagrams.BinaryLinkShape
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ElementPropertyHasTypeConnector(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Shape Fields

		/// <summary>
		/// These fields are static, so they are built once and shared by every ElementPropertyHasTypeConnector.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields;

		/// <summary>
		/// Gets the shape fields of the class.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> ShapeFields
		{
			get
			{
				if (shapeFields == null)
				{
					shapeFields = base.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Adds the text field that shows the element property's name.
		/// </summary>
		/// <param name="shapeFields">The list of shape fields to fill.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);

			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("NameDecorator"));
		}

		/// <summary>
		/// Places the NameDecorator on the connector.
		/// </summary>
		/// <param name="shapeFields">The shape fields of the class.</param>
		/// <param name="decorators">The list of decorators to fill.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);

			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ConnectorDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "NameDecorator")));
		}

		#endregion

		#region Decorators

		private static System.EventHandler decoratorsInitializedHandler;

		/// <summary>
		/// Built once, on first access, and shared by every ElementPropertyHasTypeConnector.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Raised once, when the decorators of the class are first built; the diagram's decorator map binds them
		/// to domain properties here.
		/// </summary>
		public static event System.EventHandler DecoratorsInitialized
		{
			add
			{
				System.EventHandler oldHandler;
				System.EventHandler newHandler;
				do
				{
					oldHandler = decoratorsInitializedHandler;
					newHandler = (System.EventHandler)global::System.Delegate.Combine(oldHandler, value);
				}
				while (System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref decoratorsInitializedHandler, newHandler, oldHandler) != oldHandler);
			}
			remove
			{
				System.EventHandler oldHandler;
				System.EventHandler newHandler;
				do
				{
					oldHandler = decoratorsInitializedHandler;
					newHandler = (System.EventHandler)global::System.Delegate.Remove(oldHandler, value);
				}
				while (System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref decoratorsInitializedHandler, newHandler, oldHandler) != oldHandler);
			}
		}

		/// <summary>
		/// Gets the decorators of the class.
		/// </summary>
		public override global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> Decorators
		{
			get
			{
				if (decorators == null)
				{
					decorators = base.CreateDecorators();
					// Handlers run only once, when the shared decorator list is first built.
					if (decoratorsInitializedHandler != null)
					{
						decoratorsInitializedHandler(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		#endregion

		#region Type

		/// <summary>
		/// ElementPropertyHasTypeConnector domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x25ca3e76, 0x06a7, 0x4313, 0xa7, 0xb7, 0xc4, 0x65, 0xd3, 0x8c, 0x44, 0x53);

		#endregion
	}

	#endregion
}
