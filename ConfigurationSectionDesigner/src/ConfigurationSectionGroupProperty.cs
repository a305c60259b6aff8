using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionGroupProperty domain class

	/// <summary>
	/// The ConfigurationSectionGroupProperty domain class.
	/// A configuration section group held by another group: embedded in the owning group
	/// (ConfigurationSectionGroupHasConfigurationSectionGroupProperties) and referring to the contained
	/// group (ConfigurationSectionGroupPropertyHasConfigurationSectionGroup).
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("c9e81db3-99a1-4c65-9b78-009a51a24e64")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationSectionGroupProperty : DslModeling::ModelElement
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionGroupProperty domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xc9e81db3, 0x99a1, 0x4c65, 0x9b, 0x78, 0x00, 0x9a, 0x51, 0xa2, 0x4e, 0x64);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSectionGroupProperty(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSectionGroupProperty(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionGroupName domain property code

		/// <summary>
		/// ConfigurationSectionGroupName domain property Id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionGroupNameDomainPropertyId = new global::System.Guid(0x1d9e03d6, 0x9b6f, 0x4769, 0x91, 0x49, 0xa1, 0xff, 0x43, 0xf1, 0x8b, 0x6d);

		/// <summary>
		/// Gets the value of ConfigurationSectionGroupName domain property.
		/// Calculated: the name of the contained configuration section group.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionGroupProperty/ConfigurationSectionGroupName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationSectionGroupProperty/ConfigurationSectionGroupName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionGroupProperty/ConfigurationSectionGroupName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.ReadOnly(true)]
		[DslModeling::DomainObjectId("1d9e03d6-9b6f-4769-9149-a1ff43f18b6d")]
		public global::System.String ConfigurationSectionGroupName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ConfigurationSectionGroupNamePropertyHandler.Instance.GetValue(this);
			}
		}

		/// <summary>
		/// ConfigurationSectionGroupName domain property's value handling.
		/// </summary>
		internal sealed partial class ConfigurationSectionGroupNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.ConfigurationSectionGroupNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.ConfigurationSectionGroupNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes ConfigurationSectionGroupName domain property.
			/// </summary>
			private ConfigurationSectionGroupNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty.ConfigurationSectionGroupNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of ConfigurationSectionGroupName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Calculated from the contained group, so nothing is stored.
				return element.GetConfigurationSectionGroupNameValue();
			}

			/// <summary>
			/// Sets the value of ConfigurationSectionGroupName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationSectionGroupProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// ConfigurationSectionGroupName follows the contained group, so there is nothing to set.
			}
		}
		#endregion
		#region ConfigurationSectionGroup opposite domain role accessor

		/// <summary>
		/// Gets or sets ConfigurationSectionGroup.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroup ConfigurationSectionGroup
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroup;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionGroupProperties.ConfigurationSectionGroupPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region ContainedConfigurationSectionGroup opposite domain role accessor

		/// <summary>
		/// Gets or sets ContainedConfigurationSectionGroup.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSectionGroup ContainedConfigurationSectionGroup
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroup;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupPropertyHasConfigurationSectionGroup.ConfigurationSectionGroupPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region ConfigurationSectionGroupName

		/// <summary>
		/// The value of the calculated ConfigurationSectionGroupName domain property: the Name of the contained configuration section group
		/// linked through ContainedConfigurationSectionGroup, or an empty string while there is none.
		/// </summary>
		internal global::System.String GetConfigurationSectionGroupNameValue()
		{
			return this.ContainedConfigurationSectionGroup != null ? this.ContainedConfigurationSectionGroup.Name : string.Empty;
		}
		#endregion
	}
	#endregion // ConfigurationSectionGroupProperty domain class
}
