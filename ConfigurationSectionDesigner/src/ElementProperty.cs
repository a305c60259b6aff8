using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ElementProperty domain class

	/// <summary>
	/// The ElementProperty domain class.
	/// A property of a configuration element whose type is another configuration element
	/// (ElementPropertyHasType).
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ElementProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ElementProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("4a37c140-09dd-4572-9080-ade77fdbe0fc")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ElementProperty : global::ConfigurationSectionDesigner.ConfigurationProperty
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ElementProperty domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x4a37c140, 0x09dd, 0x4572, 0x90, 0x80, 0xad, 0xe7, 0x7f, 0xdb, 0xe0, 0xfc);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ElementProperty(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ElementProperty(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationElement opposite domain role accessor

		/// <summary>
		/// Gets or sets ConfigurationElement.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationElement ConfigurationElement
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationElementHasElementProperties.ElementPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region Type opposite domain role accessor

		/// <summary>
		/// Gets or sets Type.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationElement Type
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ElementPropertyHasType.ElementPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationElement;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ElementPropertyHasType.ElementPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region TypeName

		/// <summary>
		/// Built from the linked Type, as for attribute properties: Namespace "App.Config" and Name
		/// "Item" give "App.Config.Item", and an empty Namespace keeps the dot, giving ".Item".
		/// It needs a linked Type.
		/// </summary>
		public override global::System.String TypeName
		{
			get
			{
				return string.Format("{0}.{1}", this.Type.Namespace, this.Type.Name);
			}
		}
		#endregion
	}
	#endregion // ElementProperty domain class
}
