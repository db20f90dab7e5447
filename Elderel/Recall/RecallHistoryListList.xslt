<?xml version="1.0" encoding="utf-8"?>
<!-- 回访历史列表: calls done (V_RECALLL_LIST_HISTORY). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/*">
    <html><body>
      <h1>回访历史</h1>
      <table border="1">
        <tr><th>回访记录</th><th>类型</th><th>单据</th><th>客户</th><th>未接听</th><th>结果</th><th>回访日期</th><th>状态</th><th>回访人</th><th>中心</th></tr>
        <xsl:for-each select="V_RECALLL_LIST_HISTORY">
          <tr>
            <td><xsl:value-of select="REC_ID"/></td>
            <td><xsl:value-of select="/*/CD_RECALL_SETUP[CODE_VALUE = current()/REC_TYPE]/CODE_NAME"/></td>
            <td><xsl:value-of select="REC_FORM"/></td>
            <td><xsl:value-of select="REC_CUS"/></td>
            <td><xsl:value-of select="REC_NOANSWER_COUNT"/></td>
            <td><xsl:value-of select="/*/CD_RECALL_FACT[CODE_VALUE = current()/REC_FACT]/CODE_NAME"/></td>
            <td><xsl:value-of select="substring(REC_DATE, 1, 10)"/></td>
            <td><xsl:value-of select="/*/CD_RECALL_STATE[CODE_VALUE = current()/REC_STATE]/CODE_NAME"/></td>
            <td><xsl:value-of select="REC_USER_ID"/></td>
            <td><xsl:value-of select="CENTER_ID"/></td>
          </tr>
        </xsl:for-each>
      </table>
    </body></html>
  </xsl:template>
</xsl:stylesheet>
