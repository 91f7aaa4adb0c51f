<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0"
                xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:l="http://ekr.registry-portal.example/Formulare/Login">
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:template match="/l:LoginRequest">
    <html>
      <head>
        <title><xsl:value-of select="l:Title" /></title>
      </head>
      <body>
        <h1><xsl:value-of select="l:Title" /></h1>
        <p><xsl:value-of select="l:Header" /></p>
        <p>Dátum a čas vytvorenia: <xsl:value-of select="l:CreationDateTime" /></p>
        <p><xsl:value-of select="l:Footer" /></p>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
