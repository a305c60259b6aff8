<?xml version="1.0" encoding="utf-8"?>
<configurationSectionModel dslVersion="1.0.0.0" Id="6241be6d-e942-442f-9359-4fc22194950b" namespace="" xmlSchemaNamespace="urn:Invalid" xmlns="http://schemas.microsoft.com/dsltools/ConfigurationSectionDesigner">
  <typeDefinitions>
    <enumeratedType name="Color">
      <literals>
        <enumerationLiteral value="1" />
      </literals>
    </enumeratedType>
  </typeDefinitions>
</configurationSectionModel>
