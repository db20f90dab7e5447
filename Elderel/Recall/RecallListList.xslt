<?xml version="1.0" encoding="utf-8"?>
<!-- 回访列表: all calls of one kind (V_RECALLL_LIST). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/*">
    <html><body>
      <h1><xsl:value-of select="EB_CONFIG/ST_SOURCE"/></h1>
      <table border="1">
        <tr><th>回访记录</th><th>类型</th><th>单据</th><th>客户</th><th>状态</th></tr>
        <xsl:for-each select="V_RECALLL_LIST">
          <tr>
            <td><xsl:value-of select="REC_ID"/></td>
            <td><xsl:value-of select="REC_TYPE"/></td>
            <td><xsl:value-of select="REC_FORM"/></td>
            <td><xsl:value-of select="REC_CUS"/></td>
            <td><xsl:value-of select="/*/CD_RECALL_STATE[CODE_VALUE = current()/REC_STATE]/CODE_NAME"/></td>
          </tr>
        </xsl:for-each>
      </table>
    </body></html>
  </xsl:template>
</xsl:stylesheet>
