namespace ConfigurationSectionDesigner
{
	#region ConfigurationShapeBase

	/// <summary>
	/// DomainClass ConfigurationShape.
	/// The shape of a configuration type: its name (NameDecorator, or AbstractNameDecorator for an abstract type),
	/// the kind of type (DescriptionDecorator) and one icon per kind. The diagram's decorator map binds these
	/// decorators to the presented element's properties when they are first built.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d20c3db3-a26b-4254-9771-1357f3d14bfd")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationShape.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationShape.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract class ConfigurationShapeBase : global::Microsoft.VisualStudio.Modeling.Diagrams.CompartmentShape
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationShape domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xd20c3db3, 0xa26b, 0x4254, 0x97, 0x71, 0x13, 0x57, 0xf3, 0xd1, 0x4b, 0xfd);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		protected ConfigurationShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Shape size

		/// <summary>
		/// Default size of a new shape.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD DefaultSize
		{
			get
			{
				return new global::Microsoft.VisualStudio.Modeling.Diagrams.SizeD(2, 1.5);
			}
		}

		#endregion

		#region Shape fields and decorators

		/// <summary>
		/// Built once, on first access, and shared by every shape of this class and of the classes that do not
		/// build their own.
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
					shapeFields = this.CreateShapeFields();
				}
				return shapeFields;
			}
		}

		/// <summary>
		/// Adds the text and image fields that the decorators place.
		/// </summary>
		/// <param name="shapeFields">The list of shape fields to fill.</param>
		protected override void InitializeShapeFields(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields)
		{
			base.InitializeShapeFields(shapeFields);

			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("NameDecorator"));
			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("DescriptionDecorator"));
			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDecoratorConfigurationElement"));
			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDecoratorConfigurationElementCollection"));
			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDecoratorConfigurationSection"));
			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ImageField("IconDecoratorConfigurationSectionGroup"));
			shapeFields.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.TextField("AbstractNameDecorator"));
		}

		/// <summary>
		/// Places one decorator on each shape field, under the field's name.
		/// </summary>
		/// <param name="shapeFields">The shape fields of the class.</param>
		/// <param name="decorators">The list of decorators to fill.</param>
		protected override void InitializeDecorators(global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeField> shapeFields, global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators)
		{
			base.InitializeDecorators(shapeFields, decorators);

			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "NameDecorator")));
			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "DescriptionDecorator")));
			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "IconDecoratorConfigurationElement")));
			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "IconDecoratorConfigurationElementCollection")));
			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "IconDecoratorConfigurationSection")));
			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "IconDecoratorConfigurationSectionGroup")));
			decorators.Add(new global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeDecorator(global::Microsoft.VisualStudio.Modeling.Diagrams.ShapeElement.FindShapeField(shapeFields, "AbstractNameDecorator")));
		}

		private static System.EventHandler decoratorsInitializedHandler;

		/// <summary>
		/// Built once, on first access, and shared by every ConfigurationShape.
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
					if (decoratorsInitializedHandler != null)
					{
						decoratorsInitializedHandler(this, global::System.EventArgs.Empty);
					}
				}
				return decorators;
			}
		}

		#endregion

		#region OutlineDashStyle domain property code

		/// <summary>
		/// OutlineDashStyle domain property Id.
		/// </summary>
		public static readonly global::System.Guid OutlineDashStyleDomainPropertyId = new global::System.Guid(0xe300f467, 0x2d4a, 0x47f4, 0x96, 0x54, 0xb8, 0x37, 0x9d, 0xad, 0x34, 0x19);

		/// <summary>
		/// Storage for OutlineDashStyle; a new shape has a solid outline.
		/// </summary>
		private global::System.Drawing.Drawing2D.DashStyle outlineDashStylePropertyStorage = global::System.Drawing.Drawing2D.DashStyle.Solid;

		/// <summary>
		/// Gets or sets the value of OutlineDashStyle domain property.
		/// Dash style of the shape's outline.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("e300f467-2d4a-47f4-9654-b8379dad3419")]
		public global::System.Drawing.Drawing2D.DashStyle OutlineDashStyle
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return outlineDashStylePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				OutlineDashStylePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the ConfigurationShape.OutlineDashStyle domain property.
		/// </summary>
		internal sealed partial class OutlineDashStylePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationShapeBase, global::System.Drawing.Drawing2D.DashStyle>
		{
			private OutlineDashStylePropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the ConfigurationShape.OutlineDashStyle domain property value handler.
			/// </summary>
			public static readonly OutlineDashStylePropertyHandler Instance = new OutlineDashStylePropertyHandler();

			/// <summary>
			/// Gets the Id of the ConfigurationShape.OutlineDashStyle domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return OutlineDashStyleDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public override sealed global::System.Drawing.Drawing2D.DashStyle GetValue(global::ConfigurationSectionDesigner.ConfigurationShapeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.outlineDashStylePropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public override sealed void SetValue(global::ConfigurationSectionDesigner.ConfigurationShapeBase element, global::System.Drawing.Drawing2D.DashStyle newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::System.Drawing.Drawing2D.DashStyle oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.outlineDashStylePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion

		#region OutlineThickness domain property code

		/// <summary>
		/// OutlineThickness domain property Id.
		/// </summary>
		public static readonly global::System.Guid OutlineThicknessDomainPropertyId = new global::System.Guid(0x98a7c8fd, 0x9052, 0x4271, 0x8d, 0x2b, 0x76, 0x46, 0x3e, 0x8f, 0xbe, 0x5b);

		/// <summary>
		/// Storage for OutlineThickness; a new shape has the default outline width.
		/// </summary>
		private global::System.Single outlineThicknessPropertyStorage = 0.01F;

		/// <summary>
		/// Gets or sets the value of OutlineThickness domain property.
		/// Width of the shape's outline.
		/// </summary>
		[global::Microsoft.VisualStudio.Modeling.DomainObjectId("98a7c8fd-9052-4271-8d2b-76463e8fbe5b")]
		public global::System.Single OutlineThickness
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return outlineThicknessPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				OutlineThicknessPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Value handler for the ConfigurationShape.OutlineThickness domain property.
		/// </summary>
		internal sealed partial class OutlineThicknessPropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationShapeBase, global::System.Single>
		{
			private OutlineThicknessPropertyHandler() { }

			/// <summary>
			/// Gets the singleton instance of the ConfigurationShape.OutlineThickness domain property value handler.
			/// </summary>
			public static readonly OutlineThicknessPropertyHandler Instance = new OutlineThicknessPropertyHandler();

			/// <summary>
			/// Gets the Id of the ConfigurationShape.OutlineThickness domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get
				{
					return OutlineThicknessDomainPropertyId;
				}
			}

			/// <summary>
			/// Gets a strongly-typed value of the property on specified element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <returns>Property value.</returns>
			public override sealed global::System.Single GetValue(global::ConfigurationSectionDesigner.ConfigurationShapeBase element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.outlineThicknessPropertyStorage;
			}

			/// <summary>
			/// Sets property value on an element.
			/// </summary>
			/// <param name="element">Element which owns the property.</param>
			/// <param name="newValue">New property value.</param>
			public override sealed void SetValue(global::ConfigurationSectionDesigner.ConfigurationShapeBase element, global::System.Single newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");

				global::System.Single oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.outlineThicknessPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}

		#endregion
	}

	#endregion

	#region ConfigurationShape

	/// <summary>
	/// DomainClass ConfigurationShape.
	/// The concrete class over ConfigurationShapeBase; it carries the base's domain class id, because the domain
	/// model registers this class.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("d20c3db3-a26b-4254-9771-1357f3d14bfd")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationShape : ConfigurationShapeBase
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion
	}

	#endregion
}
