<MsgTemplate xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Name>GAMET UNKL</Name>
  <Template>FARA51 UNKL ____00
UNKL GAMET VALID ____00/____00 UNKL-
UNKL KRASNOYARSK FIR/KRASNOYARSK 18-29 BLW FL100
SECN I
</Template>
  <TemplateOptions>
    <TemplateOption>
      <Position>12</Position>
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
      <RegexMask>DateYYGGGG</RegexMask>
    </TemplateOption>
    <TemplateOption>
      <Position>36</Position>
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
    <TemplateOption>
      <Position>43</Position>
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
      <ChangeMinute>420</ChangeMinute>
    </TemplateOption>
  </TemplateOptions>
</MsgTemplate>
