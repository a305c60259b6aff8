using System;
using DslModeling = global::Microsoft.VisualStudio.Modeling;
using DslDesign = global::Microsoft.VisualStudio.Modeling.Design;

namespace ConfigurationSectionDesigner
{
	#region CallbackValidator domain class

	/// <summary>
	/// The CallbackValidator domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.CallbackValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.CallbackValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("07e862a0-9e8c-433f-b691-54b205878ad6")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public sealed class CallbackValidator : global::ConfigurationSectionDesigner.PropertyValidator
	{
		#region Constructors, domain class Id

		/// <summary>
		/// CallbackValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x07e862a0, 0x9e8c, 0x433f, 0xb6, 0x91, 0x54, 0xb2, 0x05, 0x87, 0x8a, 0xd6);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public CallbackValidator(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public CallbackValidator(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region Callback domain property code

		/// <summary>
		/// Callback domain property Id.
		/// </summary>
		public static readonly global::System.Guid CallbackDomainPropertyId = new global::System.Guid(0x734e1ad2, 0xf659, 0x42a6, 0x92, 0x66, 0x1c, 0x6a, 0x84, 0x1b, 0xfd, 0x42);

		/// <summary>
		/// Storage for Callback
		/// </summary>
		private global::System.String callbackPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of Callback domain property.
		/// The name of the callback method that validates the value.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.CallbackValidator/Callback.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.CallbackValidator/Callback.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.CallbackValidator/Callback.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("734e1ad2-f659-42a6-9266-1c6a841bfd42")]
		public global::System.String Callback
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return callbackPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				CallbackPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// Callback domain property's value handling.
		/// </summary>
		internal sealed partial class CallbackPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.CallbackValidator, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.CallbackValidator.CallbackPropertyHandler Instance = new global::ConfigurationSectionDesigner.CallbackValidator.CallbackPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes Callback domain property.
			/// </summary>
			private CallbackPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.CallbackValidator.CallbackDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of Callback domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.CallbackValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.callbackPropertyStorage;
			}

			/// <summary>
			/// Sets the value of Callback domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.CallbackValidator element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.callbackPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
	#endregion // CallbackValidator domain class

	#region IntegerValidator domain class

	/// <summary>
	/// The IntegerValidator domain class.
	/// A new validator accepts every Int32: MaxValue starts at Int32.MaxValue and MinValue at
	/// Int32.MinValue, the values its serializer leaves out.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.IntegerValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.IntegerValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("568895ab-f788-4f07-9e10-a731cc911d34")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public sealed class IntegerValidator : global::ConfigurationSectionDesigner.NumberValidator
	{
		#region Constructors, domain class Id

		/// <summary>
		/// IntegerValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x568895ab, 0xf788, 0x4f07, 0x9e, 0x10, 0xa7, 0x31, 0xcc, 0x91, 0x1d, 0x34);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public IntegerValidator(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public IntegerValidator(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region MaxValue domain property code

		/// <summary>
		/// MaxValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid MaxValueDomainPropertyId = new global::System.Guid(0x4116aba8, 0x5bc7, 0x442a, 0xa2, 0x43, 0xf0, 0x42, 0xe6, 0x82, 0x8e, 0xc7);

		/// <summary>
		/// Storage for MaxValue
		/// </summary>
		private global::System.Int32 maxValuePropertyStorage = global::System.Int32.MaxValue;

		/// <summary>
		/// Gets or sets the value of MaxValue domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.IntegerValidator/MaxValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.IntegerValidator/MaxValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.IntegerValidator/MaxValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::System.Int32.MaxValue)]
		[DslModeling::DomainObjectId("4116aba8-5bc7-442a-a243-f042e6828ec7")]
		public global::System.Int32 MaxValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return maxValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MaxValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MaxValue domain property's value handling.
		/// </summary>
		internal sealed partial class MaxValuePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.IntegerValidator, global::System.Int32>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.IntegerValidator.MaxValuePropertyHandler Instance = new global::ConfigurationSectionDesigner.IntegerValidator.MaxValuePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MaxValue domain property.
			/// </summary>
			private MaxValuePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.IntegerValidator.MaxValueDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MaxValue domain property.
			/// </summary>
			public sealed override global::System.Int32 GetValue(global::ConfigurationSectionDesigner.IntegerValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.maxValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of MaxValue domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.IntegerValidator element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.maxValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MinValue domain property code

		/// <summary>
		/// MinValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid MinValueDomainPropertyId = new global::System.Guid(0xbaf12c23, 0xcfc8, 0x41d7, 0xaa, 0x9e, 0x27, 0x05, 0x83, 0x56, 0x22, 0x9c);

		/// <summary>
		/// Storage for MinValue
		/// </summary>
		private global::System.Int32 minValuePropertyStorage = global::System.Int32.MinValue;

		/// <summary>
		/// Gets or sets the value of MinValue domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.IntegerValidator/MinValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.IntegerValidator/MinValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.IntegerValidator/MinValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[global::System.ComponentModel.DefaultValue(global::System.Int32.MinValue)]
		[DslModeling::DomainObjectId("baf12c23-cfc8-41d7-aa9e-27058356229c")]
		public global::System.Int32 MinValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return minValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MinValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MinValue domain property's value handling.
		/// </summary>
		internal sealed partial class MinValuePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.IntegerValidator, global::System.Int32>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.IntegerValidator.MinValuePropertyHandler Instance = new global::ConfigurationSectionDesigner.IntegerValidator.MinValuePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MinValue domain property.
			/// </summary>
			private MinValuePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.IntegerValidator.MinValueDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MinValue domain property.
			/// </summary>
			public sealed override global::System.Int32 GetValue(global::ConfigurationSectionDesigner.IntegerValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.minValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of MinValue domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.IntegerValidator element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.minValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
	#endregion // IntegerValidator domain class

	#region LongValidator domain class

	/// <summary>
	/// The LongValidator domain class.
	/// MaxValue and MinValue start at 0, the value its serializer leaves out.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.LongValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.LongValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("f6b6aff3-9c90-45df-99f1-820d77c5011a")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public sealed class LongValidator : global::ConfigurationSectionDesigner.NumberValidator
	{
		#region Constructors, domain class Id

		/// <summary>
		/// LongValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xf6b6aff3, 0x9c90, 0x45df, 0x99, 0xf1, 0x82, 0x0d, 0x77, 0xc5, 0x01, 0x1a);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public LongValidator(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public LongValidator(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region MaxValue domain property code

		/// <summary>
		/// MaxValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid MaxValueDomainPropertyId = new global::System.Guid(0x0e3ca65c, 0xd17e, 0x4d87, 0xae, 0x18, 0xd5, 0x9c, 0xcb, 0x57, 0x50, 0x87);

		/// <summary>
		/// Storage for MaxValue
		/// </summary>
		private global::System.Int64 maxValuePropertyStorage = 0L;

		/// <summary>
		/// Gets or sets the value of MaxValue domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.LongValidator/MaxValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.LongValidator/MaxValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.LongValidator/MaxValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("0e3ca65c-d17e-4d87-ae18-d59ccb575087")]
		public global::System.Int64 MaxValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return maxValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MaxValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MaxValue domain property's value handling.
		/// </summary>
		internal sealed partial class MaxValuePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.LongValidator, global::System.Int64>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.LongValidator.MaxValuePropertyHandler Instance = new global::ConfigurationSectionDesigner.LongValidator.MaxValuePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MaxValue domain property.
			/// </summary>
			private MaxValuePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.LongValidator.MaxValueDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MaxValue domain property.
			/// </summary>
			public sealed override global::System.Int64 GetValue(global::ConfigurationSectionDesigner.LongValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.maxValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of MaxValue domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.LongValidator element, global::System.Int64 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int64 oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.maxValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MinValue domain property code

		/// <summary>
		/// MinValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid MinValueDomainPropertyId = new global::System.Guid(0x29534047, 0x8b78, 0x41a6, 0xb2, 0x7e, 0xbf, 0x99, 0x63, 0x6c, 0x34, 0x76);

		/// <summary>
		/// Storage for MinValue
		/// </summary>
		private global::System.Int64 minValuePropertyStorage = 0L;

		/// <summary>
		/// Gets or sets the value of MinValue domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.LongValidator/MinValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.LongValidator/MinValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.LongValidator/MinValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("29534047-8b78-41a6-b27e-bf99636c3476")]
		public global::System.Int64 MinValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return minValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MinValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MinValue domain property's value handling.
		/// </summary>
		internal sealed partial class MinValuePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.LongValidator, global::System.Int64>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.LongValidator.MinValuePropertyHandler Instance = new global::ConfigurationSectionDesigner.LongValidator.MinValuePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MinValue domain property.
			/// </summary>
			private MinValuePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.LongValidator.MinValueDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MinValue domain property.
			/// </summary>
			public sealed override global::System.Int64 GetValue(global::ConfigurationSectionDesigner.LongValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.minValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of MinValue domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.LongValidator element, global::System.Int64 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int64 oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.minValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
	#endregion // LongValidator domain class

	#region TimeSpanValidator domain class

	/// <summary>
	/// The TimeSpanValidator domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TimeSpanValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TimeSpanValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("0e9b7e72-21b5-4bbf-b660-5df40c0c10bd")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public sealed class TimeSpanValidator : global::ConfigurationSectionDesigner.NumberValidator
	{
		#region Constructors, domain class Id

		/// <summary>
		/// TimeSpanValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x0e9b7e72, 0x21b5, 0x4bbf, 0xb6, 0x60, 0x5d, 0xf4, 0x0c, 0x0c, 0x10, 0xbd);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public TimeSpanValidator(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public TimeSpanValidator(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region MaxValue domain property code

		/// <summary>
		/// MaxValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid MaxValueDomainPropertyId = new global::System.Guid(0x53647b4a, 0xa112, 0x41ca, 0xa7, 0x6d, 0x58, 0x3e, 0xb1, 0x86, 0xd0, 0xb3);

		/// <summary>
		/// Storage for MaxValue
		/// </summary>
		private global::System.TimeSpan maxValuePropertyStorage = global::System.TimeSpan.Zero;

		/// <summary>
		/// Gets or sets the value of MaxValue domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TimeSpanValidator/MaxValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.TimeSpanValidator/MaxValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TimeSpanValidator/MaxValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("53647b4a-a112-41ca-a76d-583eb186d0b3")]
		public global::System.TimeSpan MaxValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return maxValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MaxValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MaxValue domain property's value handling.
		/// </summary>
		internal sealed partial class MaxValuePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.TimeSpanValidator, global::System.TimeSpan>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.TimeSpanValidator.MaxValuePropertyHandler Instance = new global::ConfigurationSectionDesigner.TimeSpanValidator.MaxValuePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MaxValue domain property.
			/// </summary>
			private MaxValuePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.TimeSpanValidator.MaxValueDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MaxValue domain property.
			/// </summary>
			public sealed override global::System.TimeSpan GetValue(global::ConfigurationSectionDesigner.TimeSpanValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.maxValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of MaxValue domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.TimeSpanValidator element, global::System.TimeSpan newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.TimeSpan oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.maxValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MinValue domain property code

		/// <summary>
		/// MinValue domain property Id.
		/// </summary>
		public static readonly global::System.Guid MinValueDomainPropertyId = new global::System.Guid(0x2853f7d7, 0x943d, 0x4ce1, 0x80, 0x37, 0x7b, 0xf0, 0x77, 0x92, 0x10, 0x45);

		/// <summary>
		/// Storage for MinValue
		/// </summary>
		private global::System.TimeSpan minValuePropertyStorage = global::System.TimeSpan.Zero;

		/// <summary>
		/// Gets or sets the value of MinValue domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.TimeSpanValidator/MinValue.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.TimeSpanValidator/MinValue.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.TimeSpanValidator/MinValue.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("2853f7d7-943d-4ce1-8037-7bf077921045")]
		public global::System.TimeSpan MinValue
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return minValuePropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MinValuePropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MinValue domain property's value handling.
		/// </summary>
		internal sealed partial class MinValuePropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.TimeSpanValidator, global::System.TimeSpan>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.TimeSpanValidator.MinValuePropertyHandler Instance = new global::ConfigurationSectionDesigner.TimeSpanValidator.MinValuePropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MinValue domain property.
			/// </summary>
			private MinValuePropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.TimeSpanValidator.MinValueDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MinValue domain property.
			/// </summary>
			public sealed override global::System.TimeSpan GetValue(global::ConfigurationSectionDesigner.TimeSpanValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.minValuePropertyStorage;
			}

			/// <summary>
			/// Sets the value of MinValue domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.TimeSpanValidator element, global::System.TimeSpan newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.TimeSpan oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.minValuePropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
	#endregion // TimeSpanValidator domain class

	#region RegexStringValidator domain class

	/// <summary>
	/// The RegexStringValidator domain class.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.RegexStringValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.RegexStringValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("dc985d80-b27b-4264-9094-770828b8e109")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public sealed class RegexStringValidator : global::ConfigurationSectionDesigner.PropertyValidator
	{
		#region Constructors, domain class Id

		/// <summary>
		/// RegexStringValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0xdc985d80, 0xb27b, 0x4264, 0x90, 0x94, 0x77, 0x08, 0x28, 0xb8, 0xe1, 0x09);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public RegexStringValidator(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public RegexStringValidator(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region RegularExpression domain property code

		/// <summary>
		/// RegularExpression domain property Id.
		/// </summary>
		public static readonly global::System.Guid RegularExpressionDomainPropertyId = new global::System.Guid(0x43eb5adf, 0x2df6, 0x4b03, 0x86, 0xba, 0x6c, 0x15, 0xb8, 0x3d, 0x4a, 0x13);

		/// <summary>
		/// Storage for RegularExpression
		/// </summary>
		private global::System.String regularExpressionPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of RegularExpression domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.RegexStringValidator/RegularExpression.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.RegexStringValidator/RegularExpression.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.RegexStringValidator/RegularExpression.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("43eb5adf-2df6-4b03-86ba-6c15b83d4a13")]
		public global::System.String RegularExpression
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return regularExpressionPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				RegularExpressionPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// RegularExpression domain property's value handling.
		/// </summary>
		internal sealed partial class RegularExpressionPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.RegexStringValidator, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.RegexStringValidator.RegularExpressionPropertyHandler Instance = new global::ConfigurationSectionDesigner.RegexStringValidator.RegularExpressionPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes RegularExpression domain property.
			/// </summary>
			private RegularExpressionPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.RegexStringValidator.RegularExpressionDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of RegularExpression domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.RegexStringValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.regularExpressionPropertyStorage;
			}

			/// <summary>
			/// Sets the value of RegularExpression domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.RegexStringValidator element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.regularExpressionPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
	#endregion // RegexStringValidator domain class

	#region StringValidator domain class

	/// <summary>
	/// The StringValidator domain class.
	/// MaxLength and MinLength start at 0, the value its serializer leaves out.
	/// </summary>
	[CLSCompliant(true)]
	[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.StringValidator.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslDesign::DescriptionResource("ConfigurationSectionDesigner.StringValidator.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
	[DslModeling::DomainObjectId("07ebdb59-c8bf-4034-b57e-ba0caf8e4422")]
	[DslModeling::DomainModelOwner(typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel))]
	public sealed class StringValidator : global::ConfigurationSectionDesigner.PropertyValidator
	{
		#region Constructors, domain class Id

		/// <summary>
		/// StringValidator domain class Id.
		/// </summary>
		public static readonly global::System.Guid DomainClassId = new global::System.Guid(0x07ebdb59, 0xc8bf, 0x4034, 0xb5, 0x7e, 0xba, 0x0c, 0xaf, 0x8e, 0x44, 0x22);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store">Store where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public StringValidator(DslModeling::Store store, params DslModeling::PropertyAssignment[] propertyAssignments)
			: this(store != null ? store.DefaultPartitionForClass(DomainClassId) : null, propertyAssignments)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="partition">Partition where new element is to be created.</param>
		/// <param name="propertyAssignments">List of domain property id/value pairs to set once the element is created.</param>
		public StringValidator(DslModeling::Partition partition, params DslModeling::PropertyAssignment[] propertyAssignments)
			: base(partition, propertyAssignments)
		{
		}
		#endregion
		#region InvalidCharacters domain property code

		/// <summary>
		/// InvalidCharacters domain property Id.
		/// </summary>
		public static readonly global::System.Guid InvalidCharactersDomainPropertyId = new global::System.Guid(0x962b2fdb, 0xea27, 0x4ab4, 0x96, 0x22, 0xde, 0xad, 0x0a, 0xcc, 0x39, 0xca);

		/// <summary>
		/// Storage for InvalidCharacters
		/// </summary>
		private global::System.String invalidCharactersPropertyStorage = string.Empty;

		/// <summary>
		/// Gets or sets the value of InvalidCharacters domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.StringValidator/InvalidCharacters.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.StringValidator/InvalidCharacters.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.StringValidator/InvalidCharacters.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("962b2fdb-ea27-4ab4-9622-dead0acc39ca")]
		public global::System.String InvalidCharacters
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return invalidCharactersPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				InvalidCharactersPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// InvalidCharacters domain property's value handling.
		/// </summary>
		internal sealed partial class InvalidCharactersPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.StringValidator, global::System.String>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.StringValidator.InvalidCharactersPropertyHandler Instance = new global::ConfigurationSectionDesigner.StringValidator.InvalidCharactersPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes InvalidCharacters domain property.
			/// </summary>
			private InvalidCharactersPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.StringValidator.InvalidCharactersDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of InvalidCharacters domain property.
			/// </summary>
			public sealed override global::System.String GetValue(global::ConfigurationSectionDesigner.StringValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.invalidCharactersPropertyStorage;
			}

			/// <summary>
			/// Sets the value of InvalidCharacters domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.StringValidator element, global::System.String newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.String oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.invalidCharactersPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MaxLength domain property code

		/// <summary>
		/// MaxLength domain property Id.
		/// </summary>
		public static readonly global::System.Guid MaxLengthDomainPropertyId = new global::System.Guid(0x301c1570, 0xf1f8, 0x4390, 0x92, 0xe8, 0x8b, 0xd7, 0xa8, 0x77, 0xf5, 0x96);

		/// <summary>
		/// Storage for MaxLength
		/// </summary>
		private global::System.Int32 maxLengthPropertyStorage = 0;

		/// <summary>
		/// Gets or sets the value of MaxLength domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.StringValidator/MaxLength.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.StringValidator/MaxLength.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.StringValidator/MaxLength.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("301c1570-f1f8-4390-92e8-8bd7a877f596")]
		public global::System.Int32 MaxLength
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return maxLengthPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MaxLengthPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MaxLength domain property's value handling.
		/// </summary>
		internal sealed partial class MaxLengthPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.StringValidator, global::System.Int32>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.StringValidator.MaxLengthPropertyHandler Instance = new global::ConfigurationSectionDesigner.StringValidator.MaxLengthPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MaxLength domain property.
			/// </summary>
			private MaxLengthPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.StringValidator.MaxLengthDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MaxLength domain property.
			/// </summary>
			public sealed override global::System.Int32 GetValue(global::ConfigurationSectionDesigner.StringValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.maxLengthPropertyStorage;
			}

			/// <summary>
			/// Sets the value of MaxLength domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.StringValidator element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.maxLengthPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
		#region MinLength domain property code

		/// <summary>
		/// MinLength domain property Id.
		/// </summary>
		public static readonly global::System.Guid MinLengthDomainPropertyId = new global::System.Guid(0x35017c0b, 0x6f42, 0x4843, 0xa6, 0x32, 0x57, 0x10, 0x01, 0xbb, 0xc5, 0x0b);

		/// <summary>
		/// Storage for MinLength
		/// </summary>
		private global::System.Int32 minLengthPropertyStorage = 0;

		/// <summary>
		/// Gets or sets the value of MinLength domain property.
		/// </summary>
		[DslDesign::DisplayNameResource("ConfigurationSectionDesigner.StringValidator/MinLength.DisplayName", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::CategoryResource("ConfigurationSectionDesigner.StringValidator/MinLength.Category", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslDesign::DescriptionResource("ConfigurationSectionDesigner.StringValidator/MinLength.Description", typeof(global::ConfigurationSectionDesigner.ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
		[DslModeling::DomainObjectId("35017c0b-6f42-4843-a632-571001bbc50b")]
		public global::System.Int32 MinLength
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return minLengthPropertyStorage;
			}
			[global::System.Diagnostics.DebuggerStepThrough]
			set
			{
				MinLengthPropertyHandler.Instance.SetValue(this, value);
			}
		}

		/// <summary>
		/// MinLength domain property's value handling.
		/// </summary>
		internal sealed partial class MinLengthPropertyHandler : DslModeling::DomainPropertyValueHandler<global::ConfigurationSectionDesigner.StringValidator, global::System.Int32>
		{
			#region Singleton implementation

			/// <summary>
			/// The singleton handler instance.
			/// </summary>
			public static readonly global::ConfigurationSectionDesigner.StringValidator.MinLengthPropertyHandler Instance = new global::ConfigurationSectionDesigner.StringValidator.MinLengthPropertyHandler();

			/// <summary>
			/// Private constructor as singleton. Initializes MinLength domain property.
			/// </summary>
			private MinLengthPropertyHandler() { }
			#endregion

			/// <summary>
			/// Gets domain property Id.
			/// </summary>
			public sealed override global::System.Guid DomainPropertyId
			{
				[global::System.Diagnostics.DebuggerStepThrough]
				get { return global::ConfigurationSectionDesigner.StringValidator.MinLengthDomainPropertyId; }
			}

			/// <summary>
			/// Gets the value of MinLength domain property.
			/// </summary>
			public sealed override global::System.Int32 GetValue(global::ConfigurationSectionDesigner.StringValidator element)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				return element.minLengthPropertyStorage;
			}

			/// <summary>
			/// Sets the value of MinLength domain property.
			/// </summary>
			public sealed override void SetValue(global::ConfigurationSectionDesigner.StringValidator element, global::System.Int32 newValue)
			{
				if (element == null) throw new global::System.ArgumentNullException("element");
				global::System.Int32 oldValue = GetValue(element);
				if (newValue != oldValue)
				{
					ValueChanging(element, oldValue, newValue);
					element.minLengthPropertyStorage = newValue;
					ValueChanged(element, oldValue, newValue);
				}
			}
		}
		#endregion
	}
	#endregion // StringValidator domain class
}
