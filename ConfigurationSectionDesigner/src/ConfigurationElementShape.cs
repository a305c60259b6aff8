namespace ConfigurationSectionDesigner
{
	#region ConfigurationElementShapeBase

	/// <summary>
	/// DomainClass ConfigurationElementShape.
	/// The shape of a configuration element: the configuration shape's decorators, and two compartments that list
	/// the element's attribute properties and element properties by name.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("695cc3f2-acd3-4270-bff1-8da4943b208c")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationElementShape.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementShape.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract class ConfigurationElementShapeBase : global::ConfigurationSectionDesigner.ConfigurationShape
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationElementShape domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x695cc3f2, 0xacd3, 0x4270, 0xbf, 0xf1, 0x8d, 0xa4, 0x94, 0x3b, 0x20, 0x8c);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		protected ConfigurationElementShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Compartments

		/// <summary>
		/// The compartment descriptions of the class, built once.
		/// </summary>
		private static global::Microsoft.VisualStudio.Modeling.Diagrams.CompartmentDescription[] compartmentDescriptions;

		/// <summary>
		/// Gets the compartments of the shape: the element's attribute properties and its element properties, each listed by name.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.CompartmentDescription[] GetCompartmentDescriptions()
		{
			if (compartmentDescriptions == null)
			{
				compartmentDescriptions = new global::Microsoft.VisualStudio.Modeling.Diagrams.CompartmentDescription[]
				{
					new global::Microsoft.VisualStudio.Modeling.Diagrams.ElementListCompartmentDescription("Attributes", "Attributes", global::ConfigurationSectionDesigner.ConfigurationElementHasAttributeProperties.ConfigurationElementDomainRoleId, global::ConfigurationSectionDesigner.ConfigurationProperty.NameDomainPropertyId),
					new global::Microsoft.VisualStudio.Modeling.Diagrams.ElementListCompartmentDescription("Elements", "Elements", global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ConfigurationElementDomainRoleId, global::ConfigurationSectionDesigner.ConfigurationProperty.NameDomainPropertyId)
				};
			}
			return compartmentDescriptions;
		}

		#endregion

		#region Decorators

		private static System.EventHandler decoratorsInitializedHandler;

		/// <summary>
		/// Built once, on first access, and shared by every ConfigurationElementShape.
		/// </summary>
		private static global::System.Collections.Generic.IList<global::Microsoft.VisualStudio.Modeling.Diagrams.Decorator> decorators;

		/// <summary>
		/// Raised once, when the decorators of the class are first built; the diagram's decorator map binds them
		/// to domain properties here.
		/// </summary>
		public static new event System.EventHandler DecoratorsInitialized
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
	}

	#endregion

	#region ConfigurationElementShape

	/// <summary>
	/// DomainClass ConfigurationElementShape.
	/// The concrete class over ConfigurationElementShapeBase; it carries the base's domain class id, because the
	/// domain model registers this class.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("695cc3f2-acd3-4270-bff1-8da4943b208c")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationElementShape : ConfigurationElementShapeBase
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationElementShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion
	}

	#endregion
}
