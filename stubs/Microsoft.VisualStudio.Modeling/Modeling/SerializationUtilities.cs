// Stand-in for the Visual Studio Modeling SDK: the reader, writer and value helpers used by the serializers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Microsoft.VisualStudio.Modeling
{
	/// <summary>Helpers for reading and writing model XML.</summary>
	public static class SerializationUtilities
	{
		#region Reader positioning

		/// <summary>
		/// Moves past the current element and its content (or past the current end tag) to the next element,
		/// end tag or the end of the file.
		/// </summary>
		public static void Skip(XmlReader reader)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			if (reader.EOF) return;
			if (reader.NodeType == XmlNodeType.Element) reader.Skip();
			else reader.Read();
			MoveToElementOrEndTag(reader);
		}

		/// <summary>From a start tag, moves to its first child element, or to its end tag when it has none.</summary>
		public static void SkipToFirstChild(XmlReader reader)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			if (reader.EOF) return;
			reader.Read();
			MoveToElementOrEndTag(reader);
		}

		private static void MoveToElementOrEndTag(XmlReader reader)
		{
			while (!reader.EOF && reader.NodeType != XmlNodeType.Element && reader.NodeType != XmlNodeType.EndElement)
			{
				reader.Read();
			}
		}

		#endregion

		#region Values

		/// <summary>Converts attribute text to T (culture-invariant); false when it cannot.</summary>
		public static bool TryGetValue<T>(SerializationContext serializationContext, string value, out T typedValue)
		{
			return TryGetValue<T>(value, out typedValue);
		}

		public static bool TryGetValue<T>(string value, out T typedValue)
		{
			typedValue = default(T);
			if (value == null) return false;
			Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			try
			{
				object result;
				if (type == typeof(string)) result = value;
				else if (type.IsEnum) result = Enum.Parse(type, value.Trim(), false);
				else if (type == typeof(bool)) result = value.Trim().Length == 1 ? XmlConvert.ToBoolean(value) : bool.Parse(value.Trim());
				else if (type == typeof(Guid)) result = new Guid(value);
				else if (type == typeof(TimeSpan)) result = TimeSpan.Parse(value, CultureInfo.InvariantCulture);
				else if (typeof(IConvertible).IsAssignableFrom(type)) result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				else result = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
				typedValue = (T)result;
				return true;
			}
			catch (Exception ex)
			{
				if (ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is InvalidCastException || ex is NotSupportedException) return false;
				throw;
			}
		}

		/// <summary>The culture-invariant text of a value, read back by TryGetValue.</summary>
		public static string GetString<T>(SerializationContext serializationContext, T value)
		{
			object boxed = value;
			if (boxed == null) return string.Empty;
			if (boxed is string) return (string)boxed;
			if (boxed is bool) return XmlConvert.ToString((bool)boxed);
			if (boxed is float) return ((float)boxed).ToString("R", CultureInfo.InvariantCulture);
			if (boxed is double) return ((double)boxed).ToString("R", CultureInfo.InvariantCulture);
			if (boxed is TimeSpan) return ((TimeSpan)boxed).ToString("c", CultureInfo.InvariantCulture);
			if (boxed is IFormattable) return ((IFormattable)boxed).ToString(null, CultureInfo.InvariantCulture);
			return TypeDescriptor.GetConverter(boxed.GetType()).ConvertToInvariantString(boxed);
		}

		/// <summary>The reader has already unescaped attribute values, so the text is returned as it is.</summary>
		public static string UnescapeXmlString(string value)
		{
			return value;
		}

		#endregion

		#region Namespaces and domain models

		/// <summary>Declares the XML namespaces of the other registered domain models on the root element.</summary>
		public static void WriteDomainModelNamespaces(DomainXmlSerializerDirectory directory, XmlWriter writer, string rootNamespace)
		{
			if (directory == null) throw new ArgumentNullException("directory");
			if (writer == null) throw new ArgumentNullException("writer");
			int index = 0;
			foreach (string ns in directory.Namespaces.Select(n => n.TargetNamespace).Where(n => !string.IsNullOrEmpty(n) && n != rootNamespace).Distinct())
			{
				writer.WriteAttributeString("xmlns", "dm" + index.ToString(CultureInfo.InvariantCulture), null, ns);
				index++;
			}
		}

		/// <summary>Loads the extension domain models a file names. Without extension support there is nothing to load.</summary>
		public static void ResolveDomainModels(XmlReader reader, ISerializerLocator locator, Store store)
		{
		}

		/// <summary>The namespace URIs of the current element, its attributes and the declarations on it.</summary>
		public static IEnumerable<string> GetNamespacesFromCurrentNode(XmlReader reader)
		{
			if (reader == null) throw new ArgumentNullException("reader");
			List<string> namespaces = new List<string>();
			if (!string.IsNullOrEmpty(reader.NamespaceURI)) namespaces.Add(reader.NamespaceURI);
			if (reader.MoveToFirstAttribute())
			{
				do
				{
					if (reader.Prefix == "xmlns" || reader.Name == "xmlns")
					{
						if (!string.IsNullOrEmpty(reader.Value)) namespaces.Add(reader.Value);
					}
					else if (!string.IsNullOrEmpty(reader.NamespaceURI))
					{
						namespaces.Add(reader.NamespaceURI);
					}
				}
				while (reader.MoveToNextAttribute());
				reader.MoveToElement();
			}
			return namespaces.Distinct().ToList();
		}

		#endregion

		#region Messages

		/// <summary>Records an exception (an XmlException gives line and column). An error makes the result fail.</summary>
		public static void AddMessage(SerializationContext serializationContext, SerializationMessageKind kind, Exception ex)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			if (ex == null) throw new ArgumentNullException("ex");
			XmlException xmlException = ex as XmlException;
			serializationContext.Result.AddMessage(new SerializationMessage(kind, ex.Message, serializationContext.Location,
				xmlException != null ? xmlException.LineNumber : 0, xmlException != null ? xmlException.LinePosition : 0));
		}

		/// <summary>Records a message at the reader's position.</summary>
		public static void AddMessage(SerializationContext serializationContext, XmlReader reader, SerializationMessageKind kind, string message)
		{
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			IXmlLineInfo lineInfo = reader as IXmlLineInfo;
			serializationContext.Result.AddMessage(new SerializationMessage(kind, message, serializationContext.Location,
				lineInfo != null ? lineInfo.LineNumber : 0, lineInfo != null ? lineInfo.LinePosition : 0));
		}

		/// <summary>Copies a validation message (an error, the only kind logged) into a serialization result as an error.</summary>
		public static void AddValidationMessage(SerializationResult serializationResult, ValidationMessage validationMessage)
		{
			if (serializationResult == null) throw new ArgumentNullException("serializationResult");
			if (validationMessage == null) throw new ArgumentNullException("validationMessage");
			string text = string.IsNullOrEmpty(validationMessage.Code) ? validationMessage.Description : validationMessage.Code + ": " + validationMessage.Description;
			serializationResult.AddMessage(new SerializationMessage(SerializationMessageKind.Error, text, string.Empty, 0, 0));
		}

		#endregion

		#region Extensions

		/// <summary>Writes the extension elements as an &lt;extensions&gt; child; nothing when there are none.</summary>
		public static void WriteExtensions(SerializationContext serializationContext, XmlWriter writer, IEnumerable<ExtensionElement> extensions)
		{
			List<ExtensionElement> list = extensions != null ? extensions.ToList() : new List<ExtensionElement>();
			if (list.Count == 0) return;
			writer.WriteStartElement("extensions");
			foreach (ExtensionElement extension in list)
			{
				DomainClassXmlSerializer serializer = serializationContext.Directory.GetSerializer(extension.GetDomainClass().Id);
				if (serializer != null) serializer.Write(serializationContext, extension, writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>Reads an &lt;extensions&gt; element (extension classes with a serializer) and leaves the reader after it.</summary>
		public static void ReadExtensions(SerializationContext serializationContext, XmlReader reader, Partition partition)
		{
			if (!reader.IsEmptyElement)
			{
				SkipToFirstChild(reader);
				DomainClassInfo extensionClass = partition.DomainDataDirectory.FindDomainClass(ExtensionElement.DomainClassId);
				List<DomainClassXmlSerializer> serializers = extensionClass == null ? new List<DomainClassXmlSerializer>()
					: extensionClass.AllDescendants.Select(c => serializationContext.Directory.GetSerializer(c.Id)).Where(s => s != null).ToList();
				while (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
				{
					ModelElement extension = null;
					foreach (DomainClassXmlSerializer serializer in serializers)
					{
						extension = serializer.TryCreateInstance(serializationContext, reader, partition);
						if (extension != null)
						{
							serializationContext.Directory.GetSerializer(extension.GetDomainClass().Id).Read(serializationContext, extension, reader);
							break;
						}
					}
					if (extension == null) Skip(reader);
				}
			}
			Skip(reader);
		}

		#endregion

		/// <summary>The element's name ([ElementName] property), or its Id.</summary>
		public static string GetElementName(ModelElement element)
		{
			if (element == null) throw new ArgumentNullException("element");
			DomainClassInfo domainClass = element.GetDomainClass();
			DomainPropertyInfo nameProperty = domainClass != null ? domainClass.NameDomainProperty : null;
			string name = nameProperty != null ? nameProperty.GetValue(element) as string : null;
			return string.IsNullOrEmpty(name) ? element.Id.ToString("D", CultureInfo.InvariantCulture) : name;
		}
	}
}
