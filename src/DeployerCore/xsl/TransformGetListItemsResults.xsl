<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the GetListItems answer (a rowset of z:row elements, one for each document, its id in ows_ID;
     a document stored under a key also has the key and the client's time of it in ows_Key and
     ows_KeyClientDateTime) into the list DbxlServices.GetListItems returns: /Documents/Document/@id,
     with @key and @keyClientDateTime where there is a key (the migration tool's key record reads them). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:z="#RowsetSchema" exclude-result-prefixes="z">
  <!-- No declaration: the result is loaded and then copied into the deployer's results document. -->
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/">
    <Documents>
      <xsl:for-each select="//z:row">
        <Document id="{@ows_ID}">
          <xsl:if test="@ows_Key">
            <xsl:attribute name="key"><xsl:value-of select="@ows_Key" /></xsl:attribute>
            <xsl:attribute name="keyClientDateTime"><xsl:value-of select="@ows_KeyClientDateTime" /></xsl:attribute>
          </xsl:if>
        </Document>
      </xsl:for-each>
    </Documents>
  </xsl:template>
</xsl:stylesheet>
