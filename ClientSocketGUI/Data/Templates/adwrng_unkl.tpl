<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>AD WRNG UNKL</Name>
  <Template>ВБРА20 КРЕМ ______
UNKL AD WRNG 1 ______ VALID ______/______
</Template>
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
      <Position>34</Position>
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
    </TemplateOption>
    <TemplateOption>
      <Position>54</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <ChangeHour>3</ChangeHour>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
