namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroupShapeBase

	/// <summary>
	/// DomainClass ConfigurationSectionGroupShape.
	/// The shape of a configuration section group: the configuration shape's decorators, and two compartments that
	/// list the sections and the section groups the group contains.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2a67d8ea-415d-4255-8c4f-77ffed7a066d")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupShape.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupShape.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public abstract class ConfigurationSectionGroupShapeBase : global::ConfigurationSectionDesigner.ConfigurationShape
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionGroupShape domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0x2a67d8ea, 0x415d, 0x4255, 0x8c, 0x4f, 0x77, 0xff, 0xed, 0x7a, 0x06, 0x6d);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		protected ConfigurationSectionGroupShapeBase(global::Microsoft.VisualStudio.Modeling.Partition partition, global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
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
		/// Gets the compartments of the shape: the group's section properties and section group properties, each listed by name.
		/// </summary>
		public override global::Microsoft.VisualStudio.Modeling.Diagrams.CompartmentDescription[] GetCompartmentDescriptions()
		{
			if (compartmentDescriptions == null)
			{
				compartmentDescriptions = new global::Microsoft.VisualStudio.Modeling.Diagrams.CompartmentDescription[]
				{
					new global::Microsoft.VisualStudio.Modeling.Diagrams.ElementListCompartmentDescription("Sections", "Sections", global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionGroupDomainRoleId, global::ConfigurationSectionDesigner.ConfigurationSectionProperty.ConfigurationSectionNameDomainPropertyId),
					new global::Microsoft.VisualStudio.Modeling.Diagrams.ElementListCompartmentDescription("SectionGroups", "Section Groups", global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupDomainRoleId, global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.ConfigurationSectionGroupNameDomainPropertyId)
				};
			}
			return compartmentDescriptions;
		}

		#endregion

		#region Decorators

		private static System.EventHandler decoratorsInitializedHandler;

		/// <summary>
		/// Built once, on first access, and shared by every ConfigurationSectionGroupShape.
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

	#region ConfigurationSectionGroupShape

	/// <summary>
	/// DomainClass ConfigurationSectionGroupShape.
	/// The concrete class over ConfigurationSectionGroupShapeBase; it carries the base's domain class id, because the domain model
	/// registers this class.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("2a67d8ea-415d-4255-8c4f-77ffed7a066d")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationSectionGroupShape : ConfigurationSectionGroupShapeBase
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationSectionGroupShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion
	}

	#endregion
}
