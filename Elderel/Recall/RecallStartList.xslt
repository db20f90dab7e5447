<?xml version="1.0" encoding="utf-8"?>
<!-- 回访工作单: the calls on one work list (V_RECALLL), each opening its follow-up form. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/*">
    <html><body>
      <h1><xsl:value-of select="EB_CONFIG/ST_SOURCE"/></h1>
      <table border="1">
        <tr><th>回访记录</th><th>工作单</th><th>类型</th><th>单据</th><th>客户</th></tr>
        <xsl:for-each select="V_RECALLL">
          <tr>
            <td><a href="WebFormPage.aspx?Source={substring('AppealRecallRepairRecall', 12 * (REC_TYPE - 1) + 1, 12)}&amp;Key={REC_ID}"><xsl:value-of select="REC_ID"/></a></td>
            <td><xsl:value-of select="REC_RL_ID"/></td>
            <td><xsl:value-of select="REC_TYPE"/></td>
            <td><xsl:value-of select="REC_FORM"/></td>
            <td><xsl:value-of select="REC_CUS"/></td>
          </tr>
        </xsl:for-each>
      </table>
    </body></html>
  </xsl:template>
</xsl:stylesheet>
