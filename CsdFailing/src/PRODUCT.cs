/*
 * Opens the running executable's configuration file and reads a custom section holding a keyed
 * collection of elements, each with an integer key, a string attribute and its own keyed
 * collection of string key/value parameters. Main changes the first element's attribute, inserts
 * or replaces parameter "1" with value "2", then writes the changes back to the file. Each
 * property is stored and read through the ConfigurationElement indexer under its XML attribute or
 * tag name. Both collections use BasicMapAlternate and pick out each entry by a key taken from the
 * element.
 */
using System;
using System.Configuration;

namespace CsdFailing
{
    class Program
    {
        static void Main(string[] args)
        {
            // ConfigurationUserLevel.None opens the application-level file next to the executable,
            // not a per-user file, and the object it returns can be edited and saved.
            var appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var section = appConfig.GetSection(MyConfigurationSection.MyConfigurationSectionSectionName) as MyConfigurationSection;
            // Index 0 is positional, not the MyKey value, so the section must list at least one
            // someElement.
            var element = section.MySomeElements[0];

            // Setting a property marks the element as changed, which is what a save in Modified
            // mode writes out.
            element.SomeAttribute = "Extra test";

            // The getter returns the collection instance held inside the element, so adding to it
            // changes what gets saved.
            var parameters = element.MyParameters;

            var param = new Parameter();
            param.Key = "1";
            param.Value = "2";

            // Add matches on Key: adding "1" when a parameter with that key already exists
            // replaces it rather than adding a duplicate.
            parameters.Add(param);

            try
            {
                // Passing true forces the save even when nothing is flagged as changed; any
                // exception from writing the file is caught and discarded, so Main ends normally
                // either way.
                appConfig.Save(ConfigurationSaveMode.Modified, true);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Maps the section element, whose required child tag mySomeElements holds the element
    /// collection.
    /// </summary>
    public class MyConfigurationSection : ConfigurationSection
    {
        #region constant for property names used in the configuration

        internal const string MySomeElementsPropertyName = "mySomeElements";

        #endregion constant for property names used in the configuration

        [ConfigurationProperty(MySomeElementsPropertyName, IsRequired = true, IsKey = false)]
        public SomeElementCollection MySomeElements
        {
            get { return (SomeElementCollection)this[MySomeElementsPropertyName]; }
            set { this[MySomeElementsPropertyName] = value; }
        }

        #region statics

        internal const string MyConfigurationSectionSectionName = "myConfigurationSection";

        /// <summary>
        /// Reads the section through ConfigurationManager.GetSection instead of an opened
        /// Configuration object; Main does not use this path.
        /// </summary>
        public static MyConfigurationSection Instance
        {
            get
            {
                return ConfigurationManager.GetSection(MyConfigurationSectionSectionName) as MyConfigurationSection;
            }
        }

        #endregion statics

        #region configuration section namespace
        internal const string XmlnsPropertyName = "xmlns";

        /// <summary>
        /// Declaring xmlns as a property lets the section element carry an xmlns attribute instead
        /// of having it rejected as unrecognized.
        /// </summary>
        [ConfigurationProperty(XmlnsPropertyName, IsRequired = false)]
        public string Xmlns
        {
            get
            {
                return (string)this[XmlnsPropertyName];
            }
        }
        #endregion
    }
    
    /// <summary>
    /// The myKey, someAttribute and myParameters values are all required, and myKey must parse as
    /// an int.
    /// </summary>
    public class SomeElement : ConfigurationElement
    {
        #region constants for property names used in the configuration

        internal const string MyKeyPropertyName = "myKey";
        internal const string SomeAttributePropertyName = "someAttribute";
        internal const string MyParametersPropertyName = "myParameters";
        #endregion constants for property names used in the configuration

        [ConfigurationProperty(MyKeyPropertyName, IsRequired = true, IsKey = true)]
        public int MyKey
        {
            get { return (int)this[MyKeyPropertyName]; }
            set { this[MyKeyPropertyName] = value; }
        }

        [ConfigurationProperty(SomeAttributePropertyName, IsRequired = true, IsKey = false)]
        public string SomeAttribute
        {
            get { return (string)this[SomeAttributePropertyName]; }
            set { this[SomeAttributePropertyName] = value; }
        }

        [ConfigurationProperty(MyParametersPropertyName, IsRequired = true, IsKey = false)]
        public ParametersCollection MyParameters
        {
            get { return (ParametersCollection)this[MyParametersPropertyName]; }
            set { this[MyParametersPropertyName] = value; }
        }
    }
    
    /// <summary>
    /// BasicMapAlternate, with ElementName "someElement", means child elements are written by that
    /// tag name with no add/remove/clear wrappers, and elements inherited from parent configuration
    /// files come after the local ones.
    /// </summary>
    [ConfigurationCollection(typeof(SomeElement), AddItemName = "someElement",
       CollectionType = ConfigurationElementCollectionType.BasicMapAlternate)]
    public class SomeElementCollection : ConfigurationElementCollection
    {
        #region constants for naming the element collection element

        internal const string SomeElementPropertyName = "someElement";

        #endregion constants for naming the element collection element

        /// <summary>
        /// Returns the same type as the ConfigurationCollection attribute, so reading and writing
        /// agree on the layout.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMapAlternate;

        /// <summary>
        /// Tells the collection which child tag names are items; any other child tag is not treated
        /// as an entry.
        /// </summary>
        protected override bool IsElementName(string elementName)
        {            
            return elementName == SomeElementPropertyName;
        }

        protected override string ElementName => SomeElementPropertyName;

        /// <summary>
        /// The boxed int MyKey is the identity, so two entries with the same myKey count as the
        /// same entry.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((SomeElement)element).MyKey;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new SomeElement();
        }

        /// <summary>
        /// Looks up by position through BaseGet, not by key.
        /// </summary>
        public SomeElement this[int index]
        {
            get
            {
                return (SomeElement)BaseGet(index);
            }
        }
        public void Add(SomeElement someElement)
        {
            BaseAdd(someElement);
        }
        public void Remove(SomeElement someElement)
        {
            BaseRemove(someElement);
        }
    }

    /// <summary>
    /// Uses the same layout as SomeElementCollection, with each entry written as a parameter tag.
    /// </summary>
    [ConfigurationCollection(typeof(Parameter), AddItemName = "parameter",
      CollectionType = ConfigurationElementCollectionType.BasicMapAlternate)]
    public class ParametersCollection : ConfigurationElementCollection
    {
        #region constants for naming the element collection element

        internal const string ParameterPropertyName = "parameter";

        #endregion constants for naming the element collection element

        public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMapAlternate;

        protected override bool IsElementName(string elementName)
        {
            return elementName == ParameterPropertyName;
        }

        protected override string ElementName => ParameterPropertyName;

        /// <summary>
        /// Key is the identity, so lookups and BaseRemove by key match on the key string.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((Parameter)element).Key;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new Parameter();
        }

        public Parameter this[int index]
        {
            get
            {
                return (Parameter)BaseGet(index);
            }
        }

        /// <summary>
        /// Example: if the collection holds key "1" with value "x", adding key "1" with value "2"
        /// first drops the old entry, then adds the new one, leaving one key "1" whose value is
        /// "2".
        /// </summary>
        public void Add(Parameter parameter)
        {
            // Mono's BaseAdd appends to a BasicMapAlternate collection even when the key is taken.
            BaseRemove(parameter.Key);
            BaseAdd(parameter);
        }

        public void Remove(Parameter parameter)
        {
            BaseRemove(parameter);
        }
    }

    /// <summary>
    /// One key/value pair; both attributes are required, and Key is what ParametersCollection
    /// matches entries on.
    /// </summary>
    public class Parameter : ConfigurationElement
    {
        internal const string KeyPropertyName = "key";
        internal const string ValuePropertyName = "value";

        [ConfigurationProperty(KeyPropertyName, IsRequired = true, IsKey = true)]
        public string Key
        {
            get { return (string)this[KeyPropertyName]; }
            set { this[KeyPropertyName] = value; }
        }

        [ConfigurationProperty(ValuePropertyName, IsRequired = true, IsKey = false)]
        public string Value
        {
            get { return (string)this[ValuePropertyName]; }
            set { this[ValuePropertyName] = value; }
        }
    }
}
