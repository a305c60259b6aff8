using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region ConfigurationSectionProperty domain class

	/// <summary>
	/// The ConfigurationSectionProperty domain class.
	/// A configuration section held by a configuration section group: embedded in the group
	/// (ConfigurationSectionGroupHasConfigurationSectionProperties) and referring to the section
	/// (ConfigurationSectionPropertyHasConfigurationSection).
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("e0eadb84-6709-466b-a507-b5154458c748")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public class ConfigurationSectionProperty : DslModeling::ModelElement
	{
		#region Constructors, domain class Id

		/// <summary>
		/// ConfigurationSectionProperty domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xe0eadb84, 0x6709, 0x466b, 0xa5, 0x07, 0xb5, 0x15, 0x44, 0x58, 0xc7, 0x48);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSectionProperty(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public ConfigurationSectionProperty(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region ConfigurationSectionName domain property code

		/// <summary>
		/// ConfigurationSectionName domain property Id.
		/// </summary>
		public static readonly global::System.Guid ConfigurationSectionNameDomainPropertyId = new global::System.Guid(0x2c5bf21e, 0xfdb5, 0x4a70, 0x92, 0x43, 0xeb, 0x08, 0x3c, 0x64, 0x3c, 0xd0);

		/// <summary>
		/// Gets the value of ConfigurationSectionName domain property.
		/// Calculated: the name of the contained configuration section.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.ConfigurationSectionProperty/ConfigurationSectionName.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.ConfigurationSectionProperty/ConfigurationSectionName.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionProperty/ConfigurationSectionName.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.ReadOnly(true)]
		[DslModeling::DomainObjectId("2c5bf21e-fdb5-4a70-9243-eb083c643cd0")]
		public global::System.String ConfigurationSectionName
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return ConfigurationSectionNamePropertyHandler.Instance.GetValue(this);
			}
		}

		/// <summary>
		/// ConfigurationSectionName domain property's value handling.
		/// </summary>
		internal sealed partial class ConfigurationSectionNamePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.ConfigurationSectionProperty, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.ConfigurationSectionProperty.ConfigurationSectionNamePropertyHandler Instance = new global::ConfigurationSectionDesigner.ConfigurationSectionProperty.ConfigurationSectionNamePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes ConfigurationSectionName domain property.
			/// </summary>
			private ConfigurationSectionNamePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.ConfigurationSectionProperty.ConfigurationSectionNameDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of ConfigurationSectionName domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.ConfigurationSectionProperty element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// Calculated from the contained section, so nothing is stored.
				return element.GetConfigurationSectionNameValue();
			}

			/// <summary>
			/// Sets the value of ConfigurationSectionName domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.ConfigurationSectionProperty element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				// ConfigurationSectionName follows the contained section, so there is nothing to set.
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
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSectionGroup;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionGroupHasConfigurationSectionProperties.ConfigurationSectionPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region ContainedConfigurationSection opposite domain role accessor

		/// <summary>
		/// Gets or sets ContainedConfigurationSection.
		/// </summary>
		public virtual global::ConfigurationSectionDesigner.ConfigurationSection ContainedConfigurationSection
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return DslModeling::DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId) as global::ConfigurationSectionDesigner.ConfigurationSection;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				DslModeling::DomainRoleInfo.SetLinkedElement(this, global::ConfigurationSectionDesigner.ConfigurationSectionPropertyHasConfigurationSection.ConfigurationSectionPropertyDomainRoleId, value);
			}
		}
		#endregion
		#region ConfigurationSectionName

		/// <summary>
		/// The value of the calculated ConfigurationSectionName domain property: the Name of the contained configuration section
		/// linked through ContainedConfigurationSection, or an empty string while there is none.
		/// </summary>
		internal global::System.String GetConfigurationSectionNameValue()
		{
			return this.ContainedConfigurationSection != null ? this.ContainedConfigurationSection.Name : string.Empty;
		}
		#endregion
	}
	#endregion // ConfigurationSectionProperty domain class
}
