<?xml version="1.0" encoding="utf-8"?>
<!-- 维修回访历史: the call (EB_RECALL_HISTORY) with its bill (EB_REPAIR_HISTORY), customer and product. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/*">
    <xsl:variable name="c" select="EB_CUSTOMER"/>
    <xsl:variable name="p" select="EB_CUSTOMER_PRODUCT"/>
    <html><body>
      <h1>维修回访历史 <xsl:value-of select="EB_RECALL_HISTORY/REC_ID"/></h1>
      <p>状态: <xsl:value-of select="EB_RECALL_HISTORY/REC_STATE"/>
        结果: <xsl:value-of select="EB_RECALL_HISTORY/REC_FACT"/> 备注: <xsl:value-of select="EB_RECALL_HISTORY/REC_NOTE"/></p>
      <p>客户: <xsl:value-of select="$c/CUS_NAME"/>
        (<xsl:value-of select="CD_SEX[CODE_VALUE = $c/CUS_SEX]/CODE_NAME"/>)
        <xsl:value-of select="$c/CUS_PHONE"/>
        <xsl:for-each select="CD_SX"><xsl:text> </xsl:text><xsl:value-of select="CODE_NAME"/></xsl:for-each></p>
      <p>产品: <xsl:for-each select="CD_PROD_CODE"><xsl:value-of select="CODE_NAME"/><xsl:text> </xsl:text></xsl:for-each>
        <xsl:value-of select="CD_VIP_CATEGORY[CODE_VALUE = $p/CP_VIP_CATEGORY]/CODE_NAME"/></p>
      <table border="1">
        <tr><th>RP_CODE</th><td><xsl:value-of select="EB_REPAIR_HISTORY/RP_CODE"/></td></tr>
        <tr><th>RP_BILL_TYPE</th><td><xsl:value-of select="EB_REPAIR_HISTORY/RP_BILL_TYPE"/></td></tr>
        <tr><th>RP_BILL_STATUS</th><td><xsl:value-of select="EB_REPAIR_HISTORY/RP_BILL_STATUS"/></td></tr>
        <tr><th>RP_REVERSE_MAN</th><td><xsl:value-of select="EB_REPAIR_HISTORY/RP_REVERSE_MAN"/></td></tr>
        <tr><th>RP_REVERSE_DATE</th><td><xsl:value-of select="EB_REPAIR_HISTORY/RP_REVERSE_DATE"/></td></tr>
        <tr><th>中心</th><td><xsl:value-of select="CD_CENTER/CODE_NAME"/></td></tr>
      </table>
      <h2>配件</h2>
      <xsl:for-each select="EB_REPAIR_SPAIRS"><p><xsl:value-of select="FT_NAME"/> × <xsl:value-of select="RPS_COUNT"/></p></xsl:for-each>
    </body></html>
  </xsl:template>
</xsl:stylesheet>
