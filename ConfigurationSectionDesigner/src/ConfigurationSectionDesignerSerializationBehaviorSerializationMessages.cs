using System;
using System.Globalization;
using System.Xml;
using Microsoft.VisualStudio.Modeling;

namespace ConfigurationSectionDesigner
{
	/// <summary>
	/// Utility class to provide serialization messages for the ConfigurationSectionDesigner
	/// serialization behavior. Each method adds one message, with its place in the file, to the
	/// result of the given serialization context.
	/// </summary>
	public static class ConfigurationSectionDesignerSerializationBehaviorSerializationMessages
	{
		#region Message texts

		private const string UnexpectedXmlElementText = "Unexpected XML element '{0}' was skipped.";
		private const string InvalidPropertyValueText = "The value '{0}' of '{1}' is not a valid {2}.";
		private const string IgnoredPropertyValueText = "The value '{0}' of '{1}' is not a valid {2} and was ignored.";
		private const string DanglingRelationshipText = "The relationship '{0}' has no role player it can be linked to and was ignored.";
		private const string MissingMonikerText = "The reference is missing its '{0}' attribute.";
		private const string CannotMonikerizeElementText = "An instance of '{0}' cannot be written as a reference.";
		private const string MissingIdText = "The element has no Id; the new Id '{0}' was given to it.";
		private const string ExpectingShortFormRelationshipText = "The relationship '{0}' was expected in its short form.";
		private const string ExpectingFullFormRelationshipText = "The relationship '{0}' was expected in its full form.";
		private const string VersionMismatchText = "The file has version {1}, but version {0} is expected.";
		private const string NoSchemaText = "No schema was found for the namespace '{0}'.";
		private const string AmbiguousSchemaText = "More than one schema was found for the namespace '{0}'; '{1}' is used.";
		private const string SchemaValidationErrorText = "Schema validation: {0}";

		#endregion

		#region Messages

		/// <summary>
		/// Adds a warning: the reader is on an XML element that no serializer claims.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the unexpected element.</param>
		public static void UnexpectedXmlElement(SerializationContext serializationContext, XmlReader reader)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(UnexpectedXmlElementText, reader != null ? reader.LocalName : string.Empty));
		}

		/// <summary>
		/// Adds an error: a value read from the file cannot be used.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element holding the value.</param>
		/// <param name="propertyName">Name of the attribute or property.</param>
		/// <param name="propertyType">Type the value was expected to convert to.</param>
		/// <param name="value">The value as read.</param>
		public static void InvalidPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error,
				Format(InvalidPropertyValueText, value, propertyName, TypeName(propertyType)));
		}

		/// <summary>
		/// Adds a warning: a value read from the file cannot be converted, so the property keeps its value.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element holding the value.</param>
		/// <param name="propertyName">Name of the attribute or property.</param>
		/// <param name="propertyType">Type the value was expected to convert to.</param>
		/// <param name="value">The value as read.</param>
		public static void IgnoredPropertyValue(SerializationContext serializationContext, XmlReader reader, string propertyName, Type propertyType, string value)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(IgnoredPropertyValueText, value, propertyName, TypeName(propertyType)));
		}

		/// <summary>
		/// Adds a warning: a relationship in the file has no role player it can be linked to.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned where the relationship is read.</param>
		/// <param name="relationshipName">Name of the relationship.</param>
		public static void DanglingRelationship(SerializationContext serializationContext, XmlReader reader, string relationshipName)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(DanglingRelationshipText, relationshipName));
		}

		/// <summary>
		/// Adds an error: a moniker element has no value in its moniker attribute.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the moniker element.</param>
		/// <param name="monikerAttributeName">Name of the missing attribute.</param>
		public static void MissingMoniker(SerializationContext serializationContext, XmlReader reader, string monikerAttributeName)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error,
				Format(MissingMonikerText, monikerAttributeName));
		}

		/// <summary>
		/// Adds an error: an element of a class that has no moniker form was to be written as a reference.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="elementName">Name of the domain class.</param>
		public static void CannotMonikerizeElement(SerializationContext serializationContext, string elementName)
		{
			AddMessage(serializationContext, null, SerializationMessageKind.Error,
				Format(CannotMonikerizeElementText, elementName));
		}

		/// <summary>
		/// Adds a warning: an element has no Id in the file and was given a new one.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the element.</param>
		/// <param name="newId">The Id given to the element.</param>
		public static void MissingId(SerializationContext serializationContext, XmlReader reader, Guid newId)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(MissingIdText, newId.ToString("D", CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Adds a warning: a relationship was written in full where its short form was expected.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the relationship element.</param>
		/// <param name="relationshipType">Type of the relationship.</param>
		public static void ExpectingShortFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(ExpectingShortFormRelationshipText, TypeName(relationshipType)));
		}

		/// <summary>
		/// Adds a warning: a relationship was written in short form where its full form was expected.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the moniker element.</param>
		/// <param name="relationshipType">Type of the relationship.</param>
		public static void ExpectingFullFormRelationship(SerializationContext serializationContext, XmlReader reader, Type relationshipType)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(ExpectingFullFormRelationshipText, TypeName(relationshipType)));
		}

		/// <summary>
		/// Adds an error: the dslVersion of the file is not the version of this designer.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the root element.</param>
		/// <param name="expectedVersion">The version of this designer.</param>
		/// <param name="actualVersion">The version read from the file.</param>
		public static void VersionMismatch(SerializationContext serializationContext, XmlReader reader, Version expectedVersion, Version actualVersion)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Error,
				Format(VersionMismatchText, expectedVersion, actualVersion));
		}

		/// <summary>
		/// Adds a warning: no schema is known for a namespace of the file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the root element.</param>
		/// <param name="targetNamespace">The namespace.</param>
		public static void NoSchema(SerializationContext serializationContext, XmlReader reader, string targetNamespace)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(NoSchemaText, targetNamespace));
		}

		/// <summary>
		/// Adds a warning: several schemas are known for a namespace of the file.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader positioned on the root element.</param>
		/// <param name="targetNamespace">The namespace.</param>
		/// <param name="schemaUri">The schema that is used.</param>
		public static void AmbiguousSchema(SerializationContext serializationContext, XmlReader reader, string targetNamespace, string schemaUri)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(AmbiguousSchemaText, targetNamespace, schemaUri));
		}

		/// <summary>
		/// Adds a warning: the schema validation of the file reported a problem.
		/// </summary>
		/// <param name="serializationContext">Serialization context.</param>
		/// <param name="reader">XmlReader being validated; may be null.</param>
		/// <param name="message">The validation message.</param>
		public static void SchemaValidationError(SerializationContext serializationContext, XmlReader reader, string message)
		{
			AddMessage(serializationContext, reader, SerializationMessageKind.Warning,
				Format(SchemaValidationErrorText, message));
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Adds a message at the context's location and, when the reader has line information,
		/// at the reader's line and column.
		/// </summary>
		private static void AddMessage(SerializationContext serializationContext, XmlReader reader, SerializationMessageKind kind, string message)
		{
			if (serializationContext == null)
				throw new ArgumentNullException("serializationContext");

			int line = 0;
			int column = 0;
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			if (lineInfo != null && lineInfo.HasLineInfo())
			{
				line = lineInfo.LineNumber;
				column = lineInfo.LinePosition;
			}
			serializationContext.Result.AddMessage(new SerializationMessage(kind, message, serializationContext.Location, line, column));
		}

		private static string Format(string format, params object[] args)
		{
			return string.Format(CultureInfo.CurrentCulture, format, args);
		}

		private static string TypeName(Type type)
		{
			return type != null ? type.Name : string.Empty;
		}

		#endregion
	}
}
