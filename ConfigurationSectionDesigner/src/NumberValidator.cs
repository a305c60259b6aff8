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
	#region NumberValidator class

	/// <summary>
	/// ConfigurationSectionDesignerDomainModel.NumberValidator domain class.
	/// </summary>
	/// <remarks>
	/// <para>GUID for NumberValidator domain class
	/// is <see cref="NumberValidator.DomainClassId"/>.</para>
	/// <para>Selected properties and relationships for this domain class:
	/// <list type="bullet">
	/// <item>
	/// <description><see cref="ExcludeRange"/></description>
	/// </item>
	/// </list>
	/// </para>
	/// </remarks>
	[System.CLSCompliant(true)]
	[Microsoft.VisualStudio.Modeling.DomainObjectId("a4446ac7-f21f-45e4-ba96-5d32a7882695")]
	[Microsoft.VisualStudio.Modeling.DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.NumberValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.NumberValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	public abstract class NumberValidator : global::ConfigurationSectionDesigner.PropertyValidator
	{
		#region Constructor, domain class Id

		/// <summary>
		/// NumberValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xa4446ac7, 0xf21f, 0x45e4, 0xba, 0x96, 0x5d, 0x32, 0xa7, 0x88, 0x26, 0x95);

		/// <summary>
		/// Initializes a new instance of <see cref="NumberValidator"/>.
		/// </summary>
		/// <param name="partition">The <see cref="Partition"/> where the new element should be created during
		/// deserialization of an existing model or copy/paste operation.  Use null otherwise.</param>
		/// <param name="propertyAssignments">An array of <see cref="PropertyAssignment"/> instances, each one assigning a value
		/// to a domain property during deserialization of an existing model or copy/paste operation. This parameter
		/// may be <see langword="null"/>.</param>
		protected NumberValidator(
			global::Microsoft.VisualStudio.Modeling.Partition partition,
			global::Microsoft.VisualStudio.Modeling.PropertyAssignment[] propertyAssignments) :
				base(partition, propertyAssignments)
		{
		}

		#endregion // Constructor, domain class Id

		#region ExcludeRange domain property code
		/// <summary>
		/// An unset bool is false, so a new number validator does not exclude its bounds unless
		/// ExcludeRange is set or given at construction.
		/// </summary>
		private bool excludeRangePropertyStorage;

		/// <summary>
		/// MetaModel.ExcludeRangeDomainPropertyId handler for ExcludeRange property in NumberValidator domain class.
		/// Implements <see cref="DomainPropertyValueHandler{TDomainClass, TPropertyType}"/>.
		/// </summary>
		/// <remarks><para>GUID value for ExcludeRange property
		/// is <see cref="NumberValidator.ExcludeRangeDomainPropertyId"/>.</para></remarks>
		internal sealed class ExcludeRangePropertyHandler : global::Microsoft.VisualStudio.Modeling.DomainPropertyValueHandler<global::ConfigurationSectionDesigner.NumberValidator, bool>
		{
			/// <summary>
			/// Private, so Instance is the only handler. It keeps no per-element state, so one
			/// instance serves every number validator.
			/// </summary>
			private ExcludeRangePropertyHandler()
				: base()
			{
			}

			/// <summary>
			/// Gets the singleton instance of the ExcludeRange domain property value handler.
			/// </summary>
			public static readonly ExcludeRangePropertyHandler Instance = new ExcludeRangePropertyHandler();

			/// <summary>
			/// GUID for ExcludeRange domain property.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				// Debugger steps over this accessor.
				[DebuggerStepThrough]
				get
				{
					// Must stay equal to the DomainObjectId attribute on ExcludeRange. Otherwise
					// the handler and the property would identify different domain properties.
					return ExcludeRangeDomainPropertyId;
				}
			}
	
			/// <summary>
			/// Returns ExcludeRange domain property value for the specified element.
			/// </summary>
			/// <param name="element">Element to get value from.</param>
			public sealed override bool
			GetValue(global::ConfigurationSectionDesigner.NumberValidator element)
			{
				// A null element fails at once with ArgumentNullException.
				if(null == element)
					throw new global::System.ArgumentNullException("element");



				return element.excludeRangePropertyStorage;
			}

			/// <summary>
			/// Sets new value of ExcludeRange domain property for the specified element.
			/// </summary>
			/// <param name="element">Element to set value for.</param>
			/// <param name="newValue">New value to set.</param>
			public sealed override void
			SetValue(global::ConfigurationSectionDesigner.NumberValidator element, bool newValue)
			{
				if(null == element)
					throw new global::System.ArgumentNullException("element");

				bool oldValue = GetValue(element);
				// Assigning the current value raises no notifications, so setting the flag to the
				// state it already has does nothing.
				if (oldValue != newValue)
				{
					// Raised while the field still holds the old value, so handlers of the
					// changing notification see the element unchanged.
					ValueChanging(element, oldValue, newValue);
					element.excludeRangePropertyStorage = newValue;
	
					// Raised only after the write, so handlers of the changed notification read
					// the new value from the element.
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		
		/// <summary>
		/// ExcludeRangeDomainPropertyId, ExcludeRange domain property Id.
		/// </summary>
		/// <remarks>
		/// Display name: Exclude bounds of range.
		/// </remarks>	
		public static readonly global::System.Guid ExcludeRangeDomainPropertyId = new global::System.Guid(0xbf8817ed, 0xa49c, 0x4b34, 0xb6, 0x9e, 0xf6, 0x85, 0x7f, 0x7c, 0x1a, 0xc2);
		/// <summary>
		/// Gets or sets ExcludeRange property value.
		/// </summary>
		[Microsoft.VisualStudio.Modeling.Design.CategoryResource("ConfigurationSectionDesigner.NumberValidator/ExcludeRange.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]	// NumberValidator/ExcludeRange
		[Microsoft.VisualStudio.Modeling.Design.DisplayNameResource("ConfigurationSectionDesigner.NumberValidator/ExcludeRange.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]	// NumberValidator/ExcludeRange
		[Microsoft.VisualStudio.Modeling.Design.DescriptionResource("ConfigurationSectionDesigner.NumberValidator/ExcludeRange.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]	// NumberValidator/ExcludeRange
		[Microsoft.VisualStudio.Modeling.DomainObjectId("bf8817ed-a49c-4b34-b69e-f6857f7c1ac2")]
		public bool ExcludeRange
		{
			[DebuggerStepThrough]
			get
			{
				// Direct read, since reading involves no notification.
				return excludeRangePropertyStorage;
			}
			[DebuggerStepThrough]
			set
			{
				// Routed through the shared handler so that the change notifications fire. Writing
				// excludeRangePropertyStorage directly would bypass them.
				ExcludeRangePropertyHandler.Instance.SetValue(this, value);
			}
		}
		#endregion // ExcludeRange domain property code
	}
	#endregion // NumberValidator class
}
