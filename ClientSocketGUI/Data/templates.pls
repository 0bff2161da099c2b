<ArrayOfMsgTemplateDto2 xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>Шаблоны</FileName>
    <ParentId xsi:nil="true" />
    <Id>1</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>1</Order>
    <FileName>METAR / SPECI</FileName>
    <ParentId xsi:nil="true" />
    <Id>2</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>metar_unkl.tpl</FileName>
    <TemplateName>METAR UNKL</TemplateName>
    <ParentId>2</ParentId>
    <Id>3</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>1</Order>
    <FileName>speci_unkl.tpl</FileName>
    <TemplateName>SPECI UNKL</TemplateName>
    <ParentId>2</ParentId>
    <Id>4</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>2</Order>
    <FileName>TAF</FileName>
    <ParentId xsi:nil="true" />
    <Id>5</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>taf_unkl.tpl</FileName>
    <TemplateName>TAF UNKL</TemplateName>
    <ParentId>5</ParentId>
    <Id>6</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>3</Order>
    <FileName>GAMET</FileName>
    <ParentId xsi:nil="true" />
    <Id>7</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>gamet_unkl.tpl</FileName>
    <TemplateName>GAMET UNKL</TemplateName>
    <ParentId>7</ParentId>
    <Id>8</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>4</Order>
    <FileName>SIGMET / AIRMET</FileName>
    <ParentId xsi:nil="true" />
    <Id>9</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>sigmet_unkl.tpl</FileName>
    <TemplateName>SIGMET UNKL</TemplateName>
    <ParentId>9</ParentId>
    <Id>10</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>1</Order>
    <FileName>airmet_unkl.tpl</FileName>
    <TemplateName>AIRMET UNKL</TemplateName>
    <ParentId>9</ParentId>
    <Id>11</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>5</Order>
    <FileName>AIREP</FileName>
    <ParentId xsi:nil="true" />
    <Id>12</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>airep_rukr.tpl</FileName>
    <TemplateName>AIREP RUKR</TemplateName>
    <ParentId>12</ParentId>
    <Id>13</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>6</Order>
    <FileName>Предупреждения</FileName>
    <ParentId xsi:nil="true" />
    <Id>14</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>adwrng_unkl.tpl</FileName>
    <TemplateName>AD WRNG UNKL</TemplateName>
    <ParentId>14</ParentId>
    <Id>15</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>1</Order>
    <FileName>wswrng_unkl.tpl</FileName>
    <TemplateName>WS WRNG UNKL</TemplateName>
    <ParentId>14</ParentId>
    <Id>16</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>7</Order>
    <FileName>Исправления и отмена</FileName>
    <ParentId xsi:nil="true" />
    <Id>17</Id>
    <IsCategory>true</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>0</Order>
    <FileName>metar_cor_unkl.tpl</FileName>
    <TemplateName>METAR COR UNKL</TemplateName>
    <ParentId>17</ParentId>
    <Id>18</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>1</Order>
    <FileName>gamet_amd_unkl.tpl</FileName>
    <TemplateName>GAMET AMD UNKL</TemplateName>
    <ParentId>17</ParentId>
    <Id>19</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
  <MsgTemplateDto2>
    <Order>2</Order>
    <FileName>sigmet_cnl_unkl.tpl</FileName>
    <TemplateName>SIGMET CNL UNKL</TemplateName>
    <ParentId>17</ParentId>
    <Id>20</Id>
    <IsCategory>false</IsCategory>
  </MsgTemplateDto2>
</ArrayOfMsgTemplateDto2>
