using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Drawing.Design;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ConfigurationSectionDesigner
{
	#region PropertyValidator class

	/// <summary>
	/// ConfigurationSectionDesignerDomainModel.PropertyValidator domain class.
	/// </summary>
	/// <remarks>
	/// <para>GUID for PropertyValidator domain class
	/// is <see cref="PropertyValidator.DomainClassId"/>.</para>
	/// <para>Selected properties and relationships for this domain class:
	/// <list type="bullet">
	/// <item>
	/// <description><see cref="Name"/> (element name)</description>
	/// </item>
	/// <item>
	/// <description><see cref="PropertyValidators"/> (embeds many-to-one)</description>
	/// </item>
	/// <item>
	/// <description><see cref="ReferringConfigurationProperties"/> (links one-to-many)</description>
	/// </item>
	/// </list>
	/// </para>
	/// </remarks>
	[System.CLSCompliant(true)]
	[System.Diagnostics.DebuggerDisplay("{GetType().Name,nq} (Name = {namePropertyStorage})")]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("27282ca0-27e0-4bb3-86d8-f534f0f35173")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.PropertyValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.PropertyValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public abstract class PropertyValidator : global::Microsoft.VisualStudio.Modeling.ModelElement
	{
		#region Constructor, domain class Id

		/// <summary>
		/// PropertyValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x27282ca0, 0x27e0, 0x4bb3, 0x86, 0xd8, 0xf5, 0x34, 0xf0, 0xf3, 0x51, 0x73);

		/// <summary>
		/// Initializes a new instance of <see cref="PropertyValidator"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> where the new element should be created during
		/// deserialization of an existing model or copy/paste operation.  Use null otherwise.</param>
		/// <param name="propertyAssignments">An array of <see cref="PropertyAssignment"/> instances, each one assigning a value
		/// to a domain property during deserialization of an existing model or copy/paste operation. This parameter
		/// may be <see langword="null"/>.</param>
		protected PropertyValidator(
			global::Microsoft.VisualStudio.Modeling.Partition partition,
			global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region Name domain property code
		/// <summary>
		/// Starts as empty rather than null, so a new validator has an empty name until one is
		/// assigned or given in the property assignments at construction.
		/// </summary>
		private string namePropertyStorage = string.Empty;

		/// <summary>
		/// MetaModel.NameDomainPropertyId handler for Name property in PropertyValidator domain class.
		/// Implements <see cref="DomainPropertyValueHandler{TDomainClass, TPropertyType}"/>.
		/// </summary>
		/// <remarks><para>GUID value for Name property
		/// is <see cref="PropertyValidator.NameDomainPropertyId"/>.</para></remarks>
		internal sealed class NamePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.PropertyValidator, string>
		{
			/// <summary>
			/// Private, so Instance is the only handler. The handler holds no per-element state, so
			/// one instance serves every validator.
			/// </summary>
			private NamePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Gets the singleton instance of the Name domain property value handler.
			/// </summary>
			public static readonly NamePropertyHandler Instance = new NamePropertyHandler();

			/// <summary>
			/// GUID for Name domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Debugger steps over this accessor.
				[DebuggerStepThrough]
				get
				{
					// Must stay equal to the DomainObjectId attribute on Name. Otherwise the
					// handler and the attributed property would identify different domain
					// properties.
					return NameDomainPropertyId;
				}
			}
	
			/// <summary>
			/// Returns Name domain property value for the specified element.
			/// </summary>
			/// <param name="element">Element to get value from.</param>
			public sealed override string
			GetValue(global::ConfigurationSectionDesigner.PropertyValidator element)
			{
				// Checked before reading, so a null element raises ArgumentNullException rather
				// than a NullReferenceException.
				if(null == element)
					throw new global::System.ArgumentNullException("element");



				return element.namePropertyStorage;
			}

			/// <summary>
			/// Sets new value of Name domain property for the specified element.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void
			SetValue(global::ConfigurationSectionDesigner.PropertyValidator element, string newValue)
			{
				if(null == element)
					throw new global::System.ArgumentNullException("element");

				// Read through GetValue, which repeats the null check and reads the field
				// directly.
				string oldValue = GetValue(element);
				// Strings are compared by value, so assigning the current name raises no
				// notifications. Null and empty differ here, so assigning null stores null and
				// does raise both notifications.
				if (oldValue != newValue)
				{
					// Raised while the field still holds the old name, so handlers of the changing
					// notification see the element as it was before the update.
					ValueChanging(element, oldValue, newValue);
					element.namePropertyStorage = newValue;
	
					// Raised only after the field is written, so handlers of the changed
					// notification read the new name from the element.
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// NameDomainPropertyId, Name domain property Id.
		/// </summary>
		/// <remarks>
		/// Display name: Name.
		/// </remarks>	
		public static readonly global::System.Guid NameDomainPropertyId = new global::System.Guid(0x986fecd5, 0x8de3, 0x4085, 0x85, 0xbc, 0x7f, 0xaf, 0x5e, 0xb4, 0x69, 0x41);
		/// <summary>
		/// Gets or sets Name property value.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.ElementName]
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("ConfigurationSectionDesigner.PropertyValidator/Name.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]	// PropertyValidator/Name
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.PropertyValidator/Name.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]	// PropertyValidator/Name
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.PropertyValidator/Name.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]	// PropertyValidator/Name
		[Microsoft.VisualStudio.Modeling.DomainObjectId("986fecd5-8de3-4085-85bc-7faf5eb46941")]
		public string Name
		{
			[DebuggerStepThrough]
			get
			{
				// Reads the field directly. Reading raises no notification, so the getter need not
				// go through the handler.
				return namePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes go through the shared handler so that the change notifications fire.
				// Assigning namePropertyStorage directly would skip them.
				NamePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion // Name domain property code

		#region PropertyValidators opposite domain relationship code (many-to-one)
		/// <summary>
		/// Gets or sets PropertyValidators property value.
		/// </summary>
		/// <remarks>
		/// <para>Domain role Id: <see cref="PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId"/>.</para>
		/// </remarks>
		public virtual global::ConfigurationSectionDesigner.PropertyValidators PropertyValidators
		{
			[DebuggerStepThrough]
			get
			{
				// Many-to-one, so there is at most one owning collection. The cast yields null
				// when the validator has no owner, and callers must allow for that.
				return global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.GetLinkedElement(this, global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId) as global::ConfigurationSectionDesigner.PropertyValidators;
			}
			[DebuggerStepThrough]
			set
			{
				// Writes through the same role Id that the getter reads, so the two must stay in
				// step.
				global::Microsoft.VisualStudio.Modeling.DomainRoleInfo.SetLinkedElement(this,  global::ConfigurationSectionDesigner.PropertyValidatorsHasValidators.PropertyValidatorDomainRoleId, value);
			}
		}
		#endregion // PropertyValidators opposite domain relationship code (many-to-one)

		#region ReferringConfigurationProperties opposite domain relationship code (one-to-many)
		/// <summary>
		/// There is no property setter for the linked properties on the PropertyValidator end
		/// of the ConfigurationPropertyHasPropertyValidator relationship.
		/// Gets a collection of ConfigurationProperty instances linked to the current PropertyValidator instance
		/// using the ConfigurationPropertyHasPropertyValidator relationship.
		/// </summary>
		/// <remarks>
		/// <para>Use the corresponding CreateLinkTo method to create links.</para>
		/// <para>Domain role Id: <see cref="ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId"/>.</para>
		/// </remarks>
		public virtual global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty> ReferringConfigurationProperties
		{
			[DebuggerStepThrough]
			get
			{
				// A live view of the ConfigurationPropertyHasPropertyValidator links in which this
				// element plays the validator role. It is empty when no property refers to the
				// validator.
				return GetRoleCollection<global::Microsoft.VisualStudio.Modeling.LinkedElementCollection<global::ConfigurationSectionDesigner.ConfigurationProperty>, global::ConfigurationSectionDesigner.ConfigurationProperty>(global::ConfigurationSectionDesigner.ConfigurationPropertyHasPropertyValidator.PropertyValidatorDomainRoleId);
			}
		}
		#endregion // ReferringConfigurationProperties opposite domain relationship code (one-to-many)
	}
	#endregion // PropertyValidator class
}
