<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>AIREP RUKR</Name>
  <Template>UARA61 RUKR ______
ARS </Template>
  <TemplateOptions>
    <TemplateOption>
      <Position>12</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <RegexMask>DateYYGGGG</RegexMask>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
