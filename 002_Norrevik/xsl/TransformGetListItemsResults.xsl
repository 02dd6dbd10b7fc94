<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the GetListItems answer (a rowset of z:row elements, one for each document, its id in ows_ID)
     into the list DbxlServices.GetListItems returns: /Documents/Document/@id. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:z="#RowsetSchema" exclude-result-prefixes="z">
  <!-- No declaration: the result is loaded and then copied into the deployer's results document. -->
  <xsl:output method="xml" omit-xml-declaration="yes" />
  <xsl:template match="/">
    <Documents>
      <xsl:for-each select="//z:row">
        <Document id="{@ows_ID}" />
      </xsl:for-each>
    </Documents>
  </xsl:template>
</xsl:stylesheet>
