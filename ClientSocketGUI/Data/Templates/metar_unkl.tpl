<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>METAR UNKL</Name>
  <Template>САРА31 КРЕМ ____00
METAR UNKL ____00Z </Template>
  <TemplateOptions>
    <TemplateOption>
      <Position>12</Position>
      <ItemLength>4</ItemLength>
      <DateFormatString>ddHH</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <ChangeMinute>30</ChangeMinute>
      <RegexMask>DateYYGGGG</RegexMask>
    </TemplateOption>
    <TemplateOption>
      <Position>30</Position>
      <ItemLength>4</ItemLength>
      <DateFormatString>ddHH</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <ChangeMinute>30</ChangeMinute>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
