<?xml version="1.0" encoding="utf-8"?>
<configurationSectionModel dslVersion="1.0.0.0" Id="e9c47d81-e217-4c4c-89d1-a9a1b8c8c678" namespace="Full.Settings" xmlSchemaNamespace="urn:Full" xmlns="http://schemas.microsoft.com/dsltools/ConfigurationSectionDesigner">
  <typeDefinitions>
    <externalType name="String" namespace="System" />
    <externalType name="TimeSpan" namespace="System" />
    <enumeratedType name="Color" namespace="Full.Settings" isFlags="true">
      <literals>
        <enumerationLiteral name="Red" value="1" />
        <enumerationLiteral name="Green" value="2" />
      </literals>
    </enumeratedType>
  </typeDefinitions>
  <configurationElements>
    <configurationElement name="Item">
      <attributeProperties>
        <attributeProperty name="key" isRequired="true" isKey="true" xmlName="key">
          <validator>
            <stringValidatorMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Text" />
          </validator>
          <customTypeConverter>
            <customTypeConverterMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/KeyConverter" />
          </customTypeConverter>
          <attributes>
            <attribute name="Obsolete">
              <parameters>
                <parameter name="message" value="Use name" />
                <parameter name="error" value="false" />
              </parameters>
            </attribute>
          </attributes>
          <type>
            <externalTypeMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/String" />
          </type>
        </attributeProperty>
        <attributeProperty name="color" xmlName="color" typeConverter="GenericEnumConverter" defaultValue="Red">
          <type>
            <enumeratedTypeMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Color" />
          </type>
        </attributeProperty>
        <attributeProperty name="timeout" xmlName="timeout" typeConverter="TimeSpanSecondsConverter">
          <validator>
            <timeSpanValidatorMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Timeout" />
          </validator>
          <type>
            <externalTypeMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/TimeSpan" />
          </type>
        </attributeProperty>
      </attributeProperties>
    </configurationElement>
    <configurationElement name="Derived" inheritanceModifier="Sealed" accessModifier="Internal">
      <baseClass>
        <configurationElementMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Item" />
      </baseClass>
    </configurationElement>
    <configurationElementCollection name="Items" collectionType="BasicMap" xmlItemName="item">
      <itemType>
        <configurationElementMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Item" />
      </itemType>
    </configurationElementCollection>
    <configurationSection name="FullSection" codeGenOptions="Singleton" xmlSectionName="fullSection">
      <attributeProperties>
        <attributeProperty name="pattern" xmlName="pattern">
          <validator>
            <regexStringValidatorMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Word" />
          </validator>
          <type>
            <externalTypeMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/String" />
          </type>
        </attributeProperty>
      </attributeProperties>
      <elementProperties>
        <elementProperty name="items" isDefaultCollection="true" xmlName="items">
          <type>
            <configurationElementCollectionMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Items" />
          </type>
        </elementProperty>
      </elementProperties>
    </configurationSection>
    <configurationSectionGroup name="Outer">
      <configurationSectionProperties>
        <configurationSectionProperty>
          <containedConfigurationSection>
            <configurationSectionMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/FullSection" />
          </containedConfigurationSection>
        </configurationSectionProperty>
      </configurationSectionProperties>
      <configurationSectionGroupProperties>
        <configurationSectionGroupProperty>
          <containedConfigurationSectionGroup>
            <configurationSectionGroupMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Inner" />
          </containedConfigurationSectionGroup>
        </configurationSectionGroupProperty>
      </configurationSectionGroupProperties>
    </configurationSectionGroup>
    <configurationSectionGroup name="Inner" />
  </configurationElements>
  <propertyValidators>
    <validators>
      <callbackValidator name="Check" callback="CheckValue" />
      <integerValidator name="Small" maxValue="10" minValue="1" />
      <longValidator name="Big" excludeRange="true" maxValue="100000" minValue="-5" />
      <positiveTimeSpanValidator name="Positive" />
      <timeSpanValidator name="Timeout" maxValue="00:10:00" minValue="00:00:01" />
      <regexStringValidator name="Word" regularExpression="^\w+$" />
      <stringValidator name="Text" invalidCharacters="*?" maxLength="20" minLength="1" />
    </validators>
  </propertyValidators>
  <customTypeConverters>
    <customTypeConverter name="KeyConverter">
      <type>
        <externalTypeMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/String" />
      </type>
    </customTypeConverter>
  </customTypeConverters>
  <comments>
    <comment Id="24569522-0705-4a9e-931f-5d066171e0d7" text="Items keyed by name.">
      <subjects>
        <commentsReferenceConfigurationItems Id="6fc4f07c-450f-4db4-b098-492c42bb93a9">
          <configurationElementMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/Item" />
        </commentsReferenceConfigurationItems>
        <commentsReferenceConfigurationItems Id="23794190-c9b5-4341-9b5b-a87846838d0b">
          <configurationSectionMoniker name="/e9c47d81-e217-4c4c-89d1-a9a1b8c8c678/FullSection" />
        </commentsReferenceConfigurationItems>
      </subjects>
    </comment>
  </comments>
</configurationSectionModel>