<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>GAMET AMD UNKL</Name>
  <Template>FARA51 UNKL ______ AAA
UNKL GAMET AMD VALID ______/____00 UNKL-
UNKL KRASNOYARSK FIR/KRASNOYARSK 18-29 BLW FL100
SECN I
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
      <Position>44</Position>
      <ItemLength>6</ItemLength>
      <DateFormatString>ddHHmm</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
    </TemplateOption>
    <TemplateOption>
      <Position>51</Position>
      <ItemLength>4</ItemLength>
      <AvailableHours>
        <int>5</int>
        <int>11</int>
        <int>17</int>
        <int>23</int>
      </AvailableHours>
      <NearestBiggerHour>true</NearestBiggerHour>
      <DateFormatString>ddHH</DateFormatString>
      <IsDate>true</IsDate>
      <AllowChanges>true</AllowChanges>
      <ChangeMinute>60</ChangeMinute>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
