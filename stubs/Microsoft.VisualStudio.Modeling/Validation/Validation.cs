// Stand-in for the Visual Studio Modeling SDK: validation of model elements through their [ValidationMethod] methods.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Modeling.Validation
{
	[Flags]
	public enum ValidationCategories
	{
		Open = 1,
		Save = 2,
		Menu = 4,
		Load = 8
	}

	public enum ValidationState
	{
		Enabled
	}

	public enum ViolationType
	{
		Error
	}

	/// <summary>Turns validation on for a domain class and its subclasses.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class ValidationStateAttribute : Attribute
	{
		public ValidationStateAttribute(ValidationState state) { State = state; }
		public ValidationState State { get; private set; }
	}

	/// <summary>Marks a method void M(ValidationContext) of a domain class as a validation method.</summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class ValidationMethodAttribute : Attribute
	{
		public ValidationMethodAttribute(ValidationCategories categories) { Categories = categories; }
		public ValidationCategories Categories { get; private set; }
	}

	/// <summary>One message logged by a validation method.</summary>
	public class ValidationMessage
	{
		public ValidationMessage(string description, string code, ViolationType type, params ModelElement[] referencedModelElements)
		{
			Description = description;
			Code = code;
			Type = type;
			ReferencedModelElements = new ReadOnlyCollection<ModelElement>((referencedModelElements ?? new ModelElement[0]).Where(e => e != null).ToList());
		}

		public string Description { get; private set; }
		public string Code { get; private set; }
		public ViolationType Type { get; private set; }
		public ReadOnlyCollection<ModelElement> ReferencedModelElements { get; private set; }

		public override string ToString()
		{
			return Type + " " + Code + ": " + Description;
		}
	}

	/// <summary>Passed to validation methods; the messages logged go to the controller and its observers.</summary>
	public class ValidationContext
	{
		private readonly ValidationController controller;

		internal ValidationContext(ValidationController controller)
		{
			this.controller = controller;
		}

		public void LogError(string description, string code, params ModelElement[] elements)
		{
			LogViolation(ViolationType.Error, description, code, elements);
		}

		public void LogViolation(ViolationType type, string description, string code, params ModelElement[] elements)
		{
			controller.AddMessage(new ValidationMessage(description, code, type, elements));
		}
	}

	/// <summary>Receives the messages of a validation run while it is registered with the controller.</summary>
	public class ValidationMessageObserver
	{
		public ValidationMessageObserver()
		{
		}

		internal void Notify(ValidationMessage message)
		{
			OnValidationMessageAdded(message);
		}

		protected virtual void OnValidationMessageAdded(ValidationMessage addedMessage)
		{
		}
	}

	/// <summary>
	/// Runs the [ValidationMethod] methods (of the asked categories) of elements whose class has validation enabled.
	/// </summary>
	public class ValidationController
	{
		private readonly List<ValidationMessageObserver> observers = new List<ValidationMessageObserver>();
		private readonly List<ValidationMessage> messages = new List<ValidationMessage>();

		public ValidationController()
		{
		}

		public void AddObserver(ValidationMessageObserver observer)
		{
			if (observer == null) throw new ArgumentNullException("observer");
			if (!observers.Contains(observer)) observers.Add(observer);
		}

		public void RemoveObserver(ValidationMessageObserver observer)
		{
			observers.Remove(observer);
		}

		/// <summary>The messages of the last run.</summary>
		public ReadOnlyCollection<ValidationMessage> ValidationMessages { get { return messages.AsReadOnly(); } }

		/// <summary>Validates every element of the partition; true when no error was logged.</summary>
		public bool Validate(Partition partition, ValidationCategories categories)
		{
			if (partition == null) throw new ArgumentNullException("partition");
			return Validate(partition.ElementDirectory.AllElements, categories);
		}

		public bool Validate(IEnumerable<ModelElement> elements, ValidationCategories categories)
		{
			if (elements == null) throw new ArgumentNullException("elements");
			messages.Clear();
			ValidationContext context = new ValidationContext(this);
			foreach (ModelElement element in elements.ToList())
			{
				if (element.IsDeleted || !IsEnabled(element.GetType())) continue;
				foreach (MethodInfo method in ValidationMethods(element.GetType(), categories))
				{
					try
					{
						method.Invoke(element, new object[] { context });
					}
					catch (TargetInvocationException ex)
					{
						throw ex.InnerException;
					}
				}
			}
			return !messages.Any(m => m.Type == ViolationType.Error);
		}

		internal void AddMessage(ValidationMessage message)
		{
			messages.Add(message);
			foreach (ValidationMessageObserver observer in observers.ToList())
			{
				observer.Notify(message);
			}
		}

		private static bool IsEnabled(Type type)
		{
			for (; type != null; type = type.BaseType)
			{
				ValidationStateAttribute state = (ValidationStateAttribute)Attribute.GetCustomAttribute(type, typeof(ValidationStateAttribute), false);
				if (state != null) return state.State == ValidationState.Enabled;
			}
			return false;
		}

		/// <summary>The instance methods (any access) marked [ValidationMethod] with a matching category, base classes first.</summary>
		private static IEnumerable<MethodInfo> ValidationMethods(Type type, ValidationCategories categories)
		{
			List<Type> hierarchy = new List<Type>();
			for (; type != null && type != typeof(object); type = type.BaseType) hierarchy.Insert(0, type);
			foreach (Type declaring in hierarchy)
			{
				foreach (MethodInfo method in declaring.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					ValidationMethodAttribute attribute = (ValidationMethodAttribute)Attribute.GetCustomAttribute(method, typeof(ValidationMethodAttribute), false);
					if (attribute == null || (attribute.Categories & categories) == 0) continue;
					ParameterInfo[] parameters = method.GetParameters();
					if (parameters.Length != 1 || parameters[0].ParameterType != typeof(ValidationContext)) continue;
					if (method.IsVirtual && method.GetBaseDefinition().DeclaringType != declaring) continue;
					yield return method;
				}
			}
		}
	}
}
