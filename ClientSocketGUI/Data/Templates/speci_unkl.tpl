<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>SPECI UNKL</Name>
  <Template>СПРА31 КРЕМ ______
SPECI UNKL ______Z </Template>
  <TemplateOptions>
    <TemplateOption>
      <Position>12</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <RegexMask>DateYYGGGG</RegexMask>
    </TemplateOption>
    <TemplateOption>
      <Position>30</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
