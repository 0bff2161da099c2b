<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>SIGMET UNKL</Name>
  <Template>WSRA31 RUKR ______
UNKL SIGMET 1  VALID ______/______ UNKL-
UNKL KRASNOYARSK FIR </Template>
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
      <Position>40</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
    </TemplateOption>
    <TemplateOption>
      <Position>47</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <ChangeHour>4</ChangeHour>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
