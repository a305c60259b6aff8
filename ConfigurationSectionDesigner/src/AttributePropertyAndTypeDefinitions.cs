using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using ConfigurationSectionDesigner;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;

namespace ConfigurationSectionDesigner
{
	#region AttributeProperty class

	/// <summary>
	/// Represents an 'AttributeProperty' metaclass in the 'ConfigurationSectionDesignerDomainModel' namespace.
	/// </summary>
	[ValidationState(ValidationState.Enabled)]
	[DomainObjectId("efff5100-9242-483b-8788-acb3c0690c30")]
	[DisplayNameResource("ConfigurationSectionDesigner.AttributeProperty.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.AttributeProperty.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class AttributeProperty : ConfigurationProperty
	{
		#region Constructor, domain class Id

		/// <summary>
		/// AttributeProperty domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xefff5100U, 0x9242, 0x483b, 0x87, 0x88, 0xac, 0xb3, 0xc0, 0x69, 0x0c, 0x30);

		/// <summary>
		/// Initializes a new instance of <see cref="AttributeProperty"/> in the default partition of a store.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public AttributeProperty(Store store, params PropertyAssignment[] propertyAssignments) :
				this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="AttributeProperty"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public AttributeProperty(Partition partition, params PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Properties

		#region DefaultValue domain property code

		/// <summary>
		/// DefaultValue domain property name.
		/// </summary>
		[DisplayNameResource("ConfigurationSectionDesigner.AttributeProperty/DefaultValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.AttributeProperty/DefaultValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ConfigurationSectionDesigner.AttributeProperty/DefaultValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("4a2024cd-f112-4678-9047-5ecbe3753f56")]
		public string DefaultValue
		{
			// The debugger steps over this accessor instead of into it.
			[DebuggerStepThrough]
			get { return this.defaultValuePropertyStorage; }
			// The setter routes through the handler so change notifications fire. The getter reads
			// the field directly and raises none.
			[DebuggerStepThrough]
			set { DefaultValuePropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// DefaultValue domain property Id.
		/// </summary>
		public static readonly Guid DefaultValueDomainPropertyId = new Guid(0x4a2024cd, 0xf112, 0x4678, 0x90, 0x47, 0x5e, 0xcb, 0xe3, 0x75, 0x3f, 0x56);

		/// <summary>
		/// Excluded from .NET runtime serialization. A new element reports an empty string, not
		/// null, until DefaultValue is set.
		/// </summary>
		[NonSerialized]
		private string defaultValuePropertyStorage = String.Empty;

		/// <summary>
		/// Internal domain property value handler for the <see cref="DefaultValue"/> property.
		/// </summary>
		internal sealed partial class DefaultValuePropertyHandler : DomainPropertyValueHandler<AttributeProperty, string>
		{
			/// <summary>
			/// Private so that Instance is the only handler for this property. The property setter
			/// always goes through it.
			/// </summary>
			private DefaultValuePropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id of the handled property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				// Identifies which domain property this handler serves. It must match
				// DefaultValueDomainPropertyId.
				[DebuggerStepThrough]
				get { return DefaultValueDomainPropertyId; }
			}

			/// <summary>
			/// Retrieves the value of property.
			/// </summary>
			/// <param name="element"><see cref="AttributeProperty"/> that exposes the property.</param>
			/// <returns>Current property value.</returns>
			public sealed override string GetValue(AttributeProperty element)
			{
				// The handler is shared across all elements, so the element must be supplied, and
				// a null one throws ArgumentNullException.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.defaultValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of property.
			/// </summary>
			/// <param name="element"><see cref="AttributeProperty"/> that exposes the property.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(AttributeProperty element, string newValue)
			{
				// A null element throws before any value is read or notification raised.
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				// The old value is captured before the write so both notifications can report it.
				string oldValue = this.GetValue(element);
				// The comparison makes re-assigning the current value a no-op, so no change
				// notifications are raised. String comparison is by value, so null and "" count as
				// different, and switching between them does raise a change.
				if (newValue != oldValue)
				{

					// ValueChanging runs while the field still holds the old value. ValueChanged
					// runs after the write. Both receive the old and new values, and this order
					// must be kept.
					this.ValueChanging(element, oldValue, newValue);
					element.defaultValuePropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton handler instance.
			/// </summary>
			public static readonly DefaultValuePropertyHandler Instance = new DefaultValuePropertyHandler();
		}
		#endregion
		#region CustomEditor domain property code

		/// <summary>
		/// CustomEditor domain property name.
		/// </summary>
		[DefaultValue(CustomEditors.None)]
		[DisplayNameResource("ConfigurationSectionDesigner.AttributeProperty/CustomEditor.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.AttributeProperty/CustomEditor.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ConfigurationSectionDesigner.AttributeProperty/CustomEditor.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("39303ae2-7f95-42dd-9137-c0bc09c32901")]
		public CustomEditors CustomEditor
		{
			[DebuggerStepThrough]
			get { return this.customEditorPropertyStorage; }
			[DebuggerStepThrough]
			set { CustomEditorPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// CustomEditor domain property Id.
		/// </summary>
		public static readonly Guid CustomEditorDomainPropertyId = new Guid(0x39303ae2U, 0x7f95, 0x42dd, 0x91, 0x37, 0xc0, 0xbc, 0x09, 0xc3, 0x29, 0x01);

		/// <summary>
		/// With no initializer this starts at default(CustomEditors), the enum's zero value.
		/// </summary>
		[NonSerialized]
		private CustomEditors customEditorPropertyStorage;

		/// <summary>
		/// Internal domain property value handler for the <see cref="CustomEditor"/> property.
		/// </summary>
		internal sealed partial class CustomEditorPropertyHandler : DomainPropertyValueHandler<AttributeProperty, CustomEditors>
		{
			/// <summary>
			/// Private so that Instance is the only handler for CustomEditor.
			/// </summary>
			private CustomEditorPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id of the handled property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				// Must match CustomEditorDomainPropertyId.
				[DebuggerStepThrough]
				get { return CustomEditorDomainPropertyId; }
			}

			/// <summary>
			/// Retrieves the value of property.
			/// </summary>
			/// <param name="element"><see cref="AttributeProperty"/> that exposes the property.</param>
			/// <returns>Current property value.</returns>
			public sealed override CustomEditors GetValue(AttributeProperty element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.customEditorPropertyStorage;
			}

			/// <summary>
			/// Sets the value of property.
			/// </summary>
			/// <param name="element"><see cref="AttributeProperty"/> that exposes the property.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(AttributeProperty element, CustomEditors newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				CustomEditors oldValue = this.GetValue(element);
				// Same no-op rule as for DefaultValue: assigning the current editor raises no
				// notifications.
				if (newValue != oldValue)
				{

					// The same order applies: notify, write, then notify again with both values.
					this.ValueChanging(element, oldValue, newValue);
					element.customEditorPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton handler instance.
			/// </summary>
			public static readonly CustomEditorPropertyHandler Instance = new CustomEditorPropertyHandler();
		}
		#endregion

		#region ConfigurationElement domain role code

		/// <summary>
		/// ConfigurationElement domain role name.
		/// </summary>
		public virtual ConfigurationElement ConfigurationElement
		{
			[DebuggerStepThrough]
			get { return DomainRoleInfo.GetLinkedElement(this, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId) as ConfigurationElement; }
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetLinkedElement(this, ConfigurationElementHasAttributeProperties.AttributePropertyDomainRoleId, value); }
		}
		#endregion

		#region Type domain role code

		/// <summary>
		/// Type domain role name.
		/// </summary>
		public virtual TypeDefinition Type
		{
			[DebuggerStepThrough]
			get { return DomainRoleInfo.GetLinkedElement(this, AttributePropertyHasPropertyType.AttributePropertyDomainRoleId) as TypeDefinition; }
			[DebuggerStepThrough]
			set { DomainRoleInfo.SetLinkedElement(this, AttributePropertyHasPropertyType.AttributePropertyDomainRoleId, value); }
		}
		#endregion
		#endregion

		#region Classification

		/// <summary>
		/// Validate whether there's a link on this element with a specified role.
		/// </summary>
		/// <param name="context">Validation context.</param>
		[ValidationMethod(ValidationCategories.Save | ValidationCategories.Open | ValidationCategories.Menu)]
		private void ValidateAttributePropertyMultiplicity(ValidationContext context)
		{
			// Type is the one role this class checks as mandatory. A missing link is logged as
			// error DSL0001 during save, open and menu validation, with the class name, the
			// element Name and the role name as format arguments. The model is not changed here.
			if (this.Type == null)
			{
				context.LogViolation(ViolationType.Error, string.Format(CultureInfo.CurrentCulture, ConfigurationSectionDesignerDomainModel.SingletonResourceManager.GetString("MinimumMultiplicityMissingLink"),
						"AttributeProperty",
						this.Name,
					"Type"),
						"DSL0001",
						this);
			}
		}
		#endregion

		/// <summary>
		/// Builds the name from the linked Type, not from a stored string, so it follows renames of
		/// that type.
		/// </summary>
		public override string TypeName
		{
			get
			{
				// Requires a linked Type, because both Namespace and Name are read from it. An
				// element with no Type link is what ValidateAttributePropertyMultiplicity reports.
				// Example: Namespace "System" and Name "Int32" give "System.Int32". An empty
				// Namespace still keeps the dot, giving ".Int32".
				return string.Format("{0}.{1}", this.Type.Namespace, this.Type.Name);
			}
		}
	}
	#endregion // AttributeProperty class

	#region ExternalType class

	/// <summary>
	/// Represents an 'ExternalType' metaclass in the 'ConfigurationSectionDesignerDomainModel' namespace.
	/// </summary>
	[DomainObjectId("1e95de2f-c311-4845-b897-eccbd1d0489c")]
	[DisplayNameResource("ConfigurationSectionDesigner.ExternalType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.ExternalType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class ExternalType : TypeDefinition
	{
		#region Constructor, domain class Id

		/// <summary>
		/// ExternalType domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0x1e95de2fU, 0xc311, 0x4845, 0xb8, 0x97, 0xec, 0xcb, 0xd1, 0xd0, 0x48, 0x9c);

		/// <summary>
		/// Initializes a new instance of <see cref="ExternalType"/> in the default partition of a store.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public ExternalType(Store store, params PropertyAssignment[] propertyAssignments) :
				this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ExternalType"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public ExternalType(Partition partition, params PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}
		#endregion
	}
	#endregion // ExternalType class

	#region EnumeratedType class

	/// <summary>
	/// Represents an 'EnumeratedType' metaclass in the 'ConfigurationSectionDesignerDomainModel' namespace.
	/// </summary>
	[DomainObjectId("0dc675b4-e762-431b-a967-858fc923164b")]
	[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedType.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DescriptionResource("ConfigurationSectionDesigner.EnumeratedType.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[CLSCompliant(true)]
	public class EnumeratedType : TypeDefinition
	{
		#region Constructor, domain class Id

		/// <summary>
		/// EnumeratedType domain class Id.
		/// </summary>
		public static readonly Guid DomainClassId = new Guid(0xdc675b4U, 0xe762, 0x431b, 0xa9, 0x67, 0x85, 0x8f, 0xc9, 0x23, 0x16, 0x4b);

		/// <summary>
		/// Initializes a new instance of <see cref="EnumeratedType"/> in the default partition of a store.
		/// </summary>
		/// <param name="store">Store where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public EnumeratedType(Store store, params PropertyAssignment[] propertyAssignments) :
				this(store != null ? store.DefaultPartition : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="EnumeratedType"/>.
		/// </summary>
		/// <param name="partition">Partition where instance is to be created.</param>
		/// <param name="propertyAssignments">New element property assignments.</param>
		public EnumeratedType(Partition partition, params PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}
		#endregion

		#region Properties

		#region IsFlags domain property code

		/// <summary>
		/// IsFlags domain property name.
		/// </summary>
		[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedType/IsFlags.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.EnumeratedType/IsFlags.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ConfigurationSectionDesigner.EnumeratedType/IsFlags.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("63e72b7e-fd20-4bd3-a480-a85325de3b1e")]
		public bool IsFlags
		{
			[DebuggerStepThrough]
			get { return this.isFlagsPropertyStorage; }
			[DebuggerStepThrough]
			set { IsFlagsPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// IsFlags domain property Id.
		/// </summary>
		public static readonly Guid IsFlagsDomainPropertyId = new Guid(0x63e72b7e, 0xfd20, 0x4bd3, 0xa4, 0x80, 0xa8, 0x53, 0x25, 0xde, 0x3b, 0x1e);

		/// <summary>
		/// Starts false, so a new enumeration is not a flags enumeration until IsFlags is set.
		/// </summary>
		[NonSerialized]
		private bool isFlagsPropertyStorage;

		/// <summary>
		/// Internal domain property value handler for the <see cref="IsFlags"/> property.
		/// </summary>
		internal sealed partial class IsFlagsPropertyHandler : DomainPropertyValueHandler<EnumeratedType, bool>
		{
			/// <summary>
			/// Private so that Instance is the only handler for IsFlags.
			/// </summary>
			private IsFlagsPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id of the handled property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				// Must match IsFlagsDomainPropertyId.
				[DebuggerStepThrough]
				get { return IsFlagsDomainPropertyId; }
			}

			/// <summary>
			/// Retrieves the value of property.
			/// </summary>
			/// <param name="element"><see cref="EnumeratedType"/> that exposes the property.</param>
			/// <returns>Current property value.</returns>
			public sealed override bool GetValue(EnumeratedType element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.isFlagsPropertyStorage;
			}

			/// <summary>
			/// Sets the value of property.
			/// </summary>
			/// <param name="element"><see cref="EnumeratedType"/> that exposes the property.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EnumeratedType element, bool newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				bool oldValue = this.GetValue(element);
				// Assigning the current flag value raises no notifications.
				if (newValue != oldValue)
				{

					// The same order applies: notify, write, then notify again with both values.
					this.ValueChanging(element, oldValue, newValue);
					element.isFlagsPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton handler instance.
			/// </summary>
			public static readonly IsFlagsPropertyHandler Instance = new IsFlagsPropertyHandler();
		}
		#endregion
		#region Documentation domain property code

		/// <summary>
		/// Documentation domain property name.
		/// </summary>
		[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedType/Documentation.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.EnumeratedType/Documentation.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ConfigurationSectionDesigner.EnumeratedType/Documentation.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("e42e806a-8d97-44f1-8dfe-f154b00f816c")]
		public string Documentation
		{
			[DebuggerStepThrough]
			get { return this.documentationPropertyStorage; }
			[DebuggerStepThrough]
			set { DocumentationPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// Documentation domain property Id.
		/// </summary>
		public static readonly Guid DocumentationDomainPropertyId = new Guid(0xe42e806a, 0x8d97, 0x44f1, 0x8d, 0xfe, 0xf1, 0x54, 0xb0, 0x0f, 0x81, 0x6c);

		/// <summary>
		/// A new enumeration reports an empty string, not null, until Documentation is set.
		/// </summary>
		[NonSerialized]
		private string documentationPropertyStorage = String.Empty;

		/// <summary>
		/// Internal domain property value handler for the <see cref="Documentation"/> property.
		/// </summary>
		internal sealed partial class DocumentationPropertyHandler : DomainPropertyValueHandler<EnumeratedType, string>
		{
			/// <summary>
			/// Private so that Instance is the only handler for Documentation.
			/// </summary>
			private DocumentationPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id of the handled property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				// Must match DocumentationDomainPropertyId.
				[DebuggerStepThrough]
				get { return DocumentationDomainPropertyId; }
			}

			/// <summary>
			/// Retrieves the value of property.
			/// </summary>
			/// <param name="element"><see cref="EnumeratedType"/> that exposes the property.</param>
			/// <returns>Current property value.</returns>
			public sealed override string GetValue(EnumeratedType element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.documentationPropertyStorage;
			}

			/// <summary>
			/// Sets the value of property.
			/// </summary>
			/// <param name="element"><see cref="EnumeratedType"/> that exposes the property.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EnumeratedType element, string newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				string oldValue = this.GetValue(element);
				// Comparison is by string value, so null and "" count as different values here.
				if (newValue != oldValue)
				{

					// The same order applies: notify, write, then notify again with both values.
					this.ValueChanging(element, oldValue, newValue);
					element.documentationPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton handler instance.
			/// </summary>
			public static readonly DocumentationPropertyHandler Instance = new DocumentationPropertyHandler();
		}
		#endregion
		#region CodeGenOptions domain property code

		/// <summary>
		/// CodeGenOptions domain property name.
		/// </summary>
		[DefaultValue(TypeDefinitionCodeGenOptions.TypeDefinition)]
		[DisplayNameResource("ConfigurationSectionDesigner.EnumeratedType/CodeGenOptions.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DescriptionResource("ConfigurationSectionDesigner.EnumeratedType/CodeGenOptions.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[CategoryResource("ConfigurationSectionDesigner.EnumeratedType/CodeGenOptions.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DomainObjectId("9d1f6ae2-9eb7-4cfa-b869-cdb84c861e3e")]
		public TypeDefinitionCodeGenOptions CodeGenOptions
		{
			[DebuggerStepThrough]
			get { return this.codeGenOptionsPropertyStorage; }
			[DebuggerStepThrough]
			set { CodeGenOptionsPropertyHandler.Instance.SetValue(this, value); }
		}

		/// <summary>
		/// CodeGenOptions domain property Id.
		/// </summary>
		public static readonly Guid CodeGenOptionsDomainPropertyId = new Guid(0x9d1f6ae2, 0x9eb7, 0x4cfa, 0xb8, 0x69, 0xcd, 0xb8, 0x4c, 0x86, 0x1e, 0x3e);

		/// <summary>
		/// This initializer and the DefaultValue attribute on CodeGenOptions name the same member.
		/// The property grid uses the attribute to decide what "reset" restores and whether the
		/// value is shown as changed, so the two must stay in step.
		/// </summary>
		[NonSerialized]
		private TypeDefinitionCodeGenOptions codeGenOptionsPropertyStorage = TypeDefinitionCodeGenOptions.TypeDefinition;

		/// <summary>
		/// Internal domain property value handler for the <see cref="CodeGenOptions"/> property.
		/// </summary>
		internal sealed partial class CodeGenOptionsPropertyHandler : DomainPropertyValueHandler<EnumeratedType, TypeDefinitionCodeGenOptions>
		{
			/// <summary>
			/// Private so that Instance is the only handler for CodeGenOptions.
			/// </summary>
			private CodeGenOptionsPropertyHandler()
			{
			}

			/// <summary>
			/// DomainProperty Id of the handled property.
			/// </summary>
			public sealed override Guid DomainPropertyId
			{
				// Must match CodeGenOptionsDomainPropertyId.
				[DebuggerStepThrough]
				get { return CodeGenOptionsDomainPropertyId; }
			}

			/// <summary>
			/// Retrieves the value of property.
			/// </summary>
			/// <param name="element"><see cref="EnumeratedType"/> that exposes the property.</param>
			/// <returns>Current property value.</returns>
			public sealed override TypeDefinitionCodeGenOptions GetValue(EnumeratedType element)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				return element.codeGenOptionsPropertyStorage;
			}

			/// <summary>
			/// Sets the value of property.
			/// </summary>
			/// <param name="element"><see cref="EnumeratedType"/> that exposes the property.</param>
			/// <param name="newValue">New value.</param>
			public sealed override void SetValue(EnumeratedType element, TypeDefinitionCodeGenOptions newValue)
			{
				if (element == null)
				{
					throw new ArgumentNullException("element");
				}
				TypeDefinitionCodeGenOptions oldValue = this.GetValue(element);
				// Assigning the current option raises no notifications.
				if (newValue != oldValue)
				{

					// The same order applies: notify, write, then notify again with both values.
					this.ValueChanging(element, oldValue, newValue);
					element.codeGenOptionsPropertyStorage = newValue;
					this.ValueChanged(element, oldValue, newValue);
				}
			}

			/// <summary>
			/// Singleton handler instance.
			/// </summary>
			public static readonly CodeGenOptionsPropertyHandler Instance = new CodeGenOptionsPropertyHandler();
		}
		#endregion
		#endregion
		#region Classification

		/// <summary>
		/// Actually determines whether an element is being merged or not.
		/// Override to supply merge-time semantics other than LinkUsageRedirect for this element
		/// </summary>
		/// <param name="rootElement">The root element being merged.</param>
		/// <param name="elementGroupPrototype">Graph with all the elements, links and roles in this merge operation.</param>
		/// <returns>True or false.</returns>
		[SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.String.Format(System.String,System.Object[])",
				Justification = "DSL generated code.")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3", Justification = "DSL generated code.")]
		[SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.String.Format(System.String,System.Object)",
				Justification = "Generated code.")]
		protected override bool CanMerge(ProtoElementBase rootElement, ElementGroupPrototype elementGroupPrototype)
		{
			// A null prototype is rejected here, before any class lookup, while a null root
			// element is allowed.
			if (elementGroupPrototype == null)
			{
				throw new ArgumentNullException("elementGroupPrototype");
			}

			// A null root skips the literal check and leaves the decision to the base class.
			if (rootElement != null)
			{
				DomainClassInfo classInfo = this.Partition.DomainDataDirectory.GetDomainClass(rootElement.DomainClassId);
				// IsDerivedFrom also matches subclasses of EnumerationLiteral, so any literal type
				// can be merged onto an enumeration.
				if (classInfo.IsDerivedFrom(EnumerationLiteral.DomainClassId))
				{
					return true;
				}
			}
			// Anything that is not a literal keeps the base merge rules.
			return base.CanMerge(rootElement, elementGroupPrototype);
		}

		/// <summary>
		/// Merges a source element into this (target) element, when this (target) element is being kept.
		/// Any model element being connected to the target element, must be relinked in this method.
		/// </summary>
		/// <param name="sourceElement">The source element.</param>
		/// <param name="elementGroup">Graph with all the elements, links and roles in this merge operation.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "DSL generated code.")]
		protected override void MergeRelate(ModelElement sourceElement, ElementGroup elementGroup)
		{
			// A null source throws before any type test.
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}

			{
				// Literals are the only source elements handled here. Every other element falls
				// through to the base implementation.
				EnumerationLiteral e = sourceElement as EnumerationLiteral;
				if (e != null)
				{
					// Adding to Literals creates the EnumeratedTypeHasLiterals link that makes the
					// merged literal a child of this enumeration. The early return keeps
					// base.MergeRelate from relating it a second time.
					this.Literals.Add(e);
					return;
				}
			}
			base.MergeRelate(sourceElement, elementGroup);
		}

		/// <summary>
		/// Called when another element is merged into this element, and that other element
		/// is being deleted. Any link to that other element must be deleted.
		/// </summary>
		/// <param name="sourceElement">The source element.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "DSL generated code.")]
		protected override void MergeDisconnect(ModelElement sourceElement)
		{
			// A null source throws before any link is looked up.
			if (sourceElement == null)
			{
				throw new ArgumentNullException("sourceElement");
			}

			{
				// Mirrors MergeRelate: literals are unlinked here, and other elements go to the
				// base class.
				EnumerationLiteral e = sourceElement as EnumerationLiteral;
				if (e != null)
				{
					// Only links joining this enumeration to this particular literal are removed.
					// Links to other literals are untouched.
					foreach (ElementLink link in EnumeratedTypeHasLiterals.GetLinks(this, e))
					{
						// Both role ids are passed so that deletion does not propagate to either
						// end. Only the link between this enumeration and the literal is removed,
						// and both elements stay in the store.
						link.Delete(new Guid[] { EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId, EnumeratedTypeHasLiterals.EnumerationLiteralDomainRoleId });
					}
					return;
				}
			}
			base.MergeDisconnect(sourceElement);
		}

		/// <summary>
		/// Gets a collection containing the links to the 'Literals' role instances.
		/// </summary>
		public virtual LinkedElementCollection<EnumerationLiteral> Literals
		{
			[DebuggerStepThrough]
			get { return new LinkedElementCollection<EnumerationLiteral>(this, EnumeratedTypeHasLiterals.EnumeratedTypeDomainRoleId); }
		}
		#endregion
	}
	#endregion // EnumeratedType class
}
