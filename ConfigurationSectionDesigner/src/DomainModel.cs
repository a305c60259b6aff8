/*
 * Defines the value sets that model elements in the designer choose from: options for code
 * emission, editor choice, inheritance, protection provider and type converter. Three of the enums
 * carry [Flags] and use power-of-two values, so several choices combine into one int. The other
 * four list mutually exclusive choices. Every member carries a DescriptionResource whose key is
 * looked up in the resource set named by its third argument, found through the assembly holding
 * ConfigurationSectionDesignerDomainModel, so a description can be shown per member. The types
 * share no state and need no order of calls.
 */
namespace ConfigurationSectionDesigner
{
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Collections.Generic;

    using Microsoft.VisualStudio.Modeling;
    using Microsoft.VisualStudio.Modeling.Design;
    

    /// <summary>
    /// Each non-zero member is a distinct bit, so options are combined with | and tested with
    /// &amp;. For example, Indexer | AddMethod | ICollection is 1 + 2 + 16 = 19, and all five bits
    /// together give 31. Since None is 0, (value &amp; None) != 0 is never true, so check for None
    /// with == instead.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [Flags]
    public enum ConfigurationElementCollectionCodeGenOptions
    {

        /// <summary>
        /// The resource keys are literal strings, not derived from the member name, so renaming a
        /// member leaves its key unchanged unless the string is edited to match.
        /// </summary>
        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions/Indexer.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Indexer = 1,

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions/AddMethod.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        AddMethod = 2,

        /// <summary>
        /// None is declared between other members, but only its value 0 matters, because enum
        /// members are identified by value, not by position. Having a zero member also lets a
        /// combined value of 0 format as "None".
        /// </summary>
        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions/None.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        None = 0,

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions/RemoveMethod.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        RemoveMethod = 4,

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions/GetItemMethods.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        GetItemMethods = 8,

        /// <summary>
        /// ICollection takes bit 16, the highest used here, so the next option added to this set
        /// would need 32 to stay combinable with the others.
        /// </summary>
        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationElementCollectionCodeGenOptions/ICollection.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        ICollection = 16,
    }

    /// <summary>
    /// Same bit scheme as the collection options: Singleton | Protection is 1 + 4 = 5, and a value
    /// of 7 holds all three options at once.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [Flags]
    public enum ConfigurationSectionCodeGenOptions
    {

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions/Singleton.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Singleton = 1,

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions/None.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        None = 0,

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions/XmlnsProperty.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        XmlnsProperty = 2,

        [DescriptionResource("ConfigurationSectionDesigner.ConfigurationSectionCodeGenOptions/Protection.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Protection = 4,
    }

    /// <summary>
    /// There is no [Flags] here, so 0, 1 and 2 are exclusive choices and are not meant to be
    /// combined with |.
    /// </summary>
    [global::System.CLSCompliant(true)]
    public enum CustomEditors
    {

        [DescriptionResource("ConfigurationSectionDesigner.CustomEditors/None.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        None = 0,

        [DescriptionResource("ConfigurationSectionDesigner.CustomEditors/FileNameEditor.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        FileNameEditor = 1,

        [DescriptionResource("ConfigurationSectionDesigner.CustomEditors/FolderNameEditor.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        FolderNameEditor = 2,
    }

    /// <summary>
    /// TypeConverterAttribute makes TypeDescriptor-based consumers, such as a property grid,
    /// convert this enum to and from text through InheritanceModifierConverter instead of the
    /// default enum converter. Abstract and Sealed are plain values 1 and 2 without [Flags], so a
    /// value of 3 has no named member.
    /// </summary>
    [TypeConverterAttribute(typeof(InheritanceModifierConverter))]
    [global::System.CLSCompliant(true)]
    public enum InheritanceModifiers
    {

        [DescriptionResource("ConfigurationSectionDesigner.InheritanceModifiers/None.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        None = 0,

        [DescriptionResource("ConfigurationSectionDesigner.InheritanceModifiers/Abstract.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Abstract = 1,

        [DescriptionResource("ConfigurationSectionDesigner.InheritanceModifiers/Sealed.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Sealed = 2,
    }

    /// <summary>
    /// The three providers are exclusive choices numbered 0 to 2, with Custom as a separate choice
    /// of its own.
    /// </summary>
    [global::System.CLSCompliant(true)]
    public enum ProtectionProviders
    {

        /// <summary>
        /// Holding 0, this member is what an uninitialized ProtectionProviders field or
        /// default(ProtectionProviders) yields.
        /// </summary>
        [DescriptionResource("ConfigurationSectionDesigner.ProtectionProviders/DataProtectionConfigurationProvider.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        DataProtectionConfigurationProvider = 0,

        [DescriptionResource("ConfigurationSectionDesigner.ProtectionProviders/RSAProtectedConfigurationProvider.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        RSAProtectedConfigurationProvider = 1,

        [DescriptionResource("ConfigurationSectionDesigner.ProtectionProviders/Custom.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Custom = 2,
    }

    /// <summary>
    /// Members are exclusive values numbered 0 to 11 in declaration order, without [Flags], so they
    /// are not combined.
    /// </summary>
    [global::System.CLSCompliant(true)]
    public enum TypeConverters
    {

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/CommaDelimitedStringCollectionConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        CommaDelimitedStringCollectionConverter = 0,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/GenericEnumConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        GenericEnumConverter = 1,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/InfiniteIntConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        InfiniteIntConverter = 2,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/InfiniteTimeSpanConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        InfiniteTimeSpanConverter = 3,

        /// <summary>
        /// None is 4 here, not 0, so default(TypeConverters) is
        /// CommaDelimitedStringCollectionConverter rather than None. Code that wants no converter
        /// must set None explicitly.
        /// </summary>
        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/None.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        None = 4,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/TimeSpanMinutesConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        TimeSpanMinutesConverter = 5,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/TimeSpanMinutesOrInfiniteConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        TimeSpanMinutesOrInfiniteConverter = 6,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/TimeSpanSecondsConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        TimeSpanSecondsConverter = 7,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/TimeSpanSecondsOrInfiniteConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        TimeSpanSecondsOrInfiniteConverter = 8,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/TypeNameConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        TypeNameConverter = 9,

        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/WhiteSpaceTrimStringConverter.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        WhiteSpaceTrimStringConverter = 10,

        /// <summary>
        /// Custom, with value 11, is a choice of its own, separate from the ten named converters
        /// listed above it.
        /// </summary>
        [DescriptionResource("ConfigurationSectionDesigner.TypeConverters/Custom.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        Custom = 11,
    }

    /// <summary>
    /// This set has only a single bit so far, so the only meaningful values are 0 and 1. Any
    /// further option needs the next free bit, 2, to stay combinable with TypeDefinition.
    /// </summary>
    [global::System.CLSCompliant(true)]
    [Flags]
    public enum TypeDefinitionCodeGenOptions
    {

        [DescriptionResource("ConfigurationSectionDesigner.TypeDefinitionCodeGenOptions/None.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        None = 0,

        [DescriptionResource("ConfigurationSectionDesigner.TypeDefinitionCodeGenOptions/TypeDefinition.Description", typeof(ConfigurationSectionDesignerDomainModel), "ConfigurationSectionDesigner.GeneratedCode.DomainModelResx")]
        TypeDefinition = 1,
    }
}
