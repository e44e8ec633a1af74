<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>
  <xsl:template match="/accounts">
    <html>
      <body>
        <h1>Accounts</h1>
        <table>
          <tr><th>Code</th><th>Name</th><th>Balance</th></tr>
          <xsl:for-each select="account">
            <tr><td><xsl:value-of select="@code"/></td><td><xsl:value-of select="@name"/></td><td><xsl:value-of select="@balance"/></td></tr>
          </xsl:for-each>
        </table>
        <p>Total: <xsl:value-of select="format-number(sum(account/@balance), '0.00')"/></p>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
