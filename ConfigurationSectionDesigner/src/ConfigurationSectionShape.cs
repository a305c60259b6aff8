namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionShape

	/// <summary>
	/// DomainClass ConfigurationSectionShape.
	/// The shape of a configuration section: a configuration element shape whose decorators the diagram binds
	/// through the section's own decorator map.
	/// </summary>
	[global::Microsoft.VisualStudio.Modeling.DomainObjectId("a00adee7-a568-451b-84a3-76a133034631")]
	[global::Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionShape.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionShape.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[global::Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[global::System.CLSCompliant(true)]
	public class ConfigurationSectionShape : global::ConfigurationSectionDesigner.ConfigurationElementShape
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionShape domain class Id.
		/// </summary>
		public static readonly new global::System.Guid DomainClassId = new global::System.Guid(0xa00adee7, 0xa568, 0x451b, 0x84, 0xa3, 0x76, 0xa1, 0x33, 0x03, 0x46, 0x31);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="partition">Partition where new element is to be added.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once elements is initialized.</param>
		public ConfigurationSectionShape(global::Microsoft.VisualStudio.Modeling.Partition partition, params global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}

		#endregion

		#region Decorators

		private static System.EventHandler decoratorsInitializedHandler;

		/// <summary>
		/// Built once, on first access, and shared by every ConfigurationSectionShape.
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
}
