<?xml version="1.0" encoding="utf-8"?>
<!--
  The default transform of TransformDocuments (Migrate.xml): a qForm mini holds the same data as the
  qForm it comes from, so each document is copied as it is, its processing instructions (the
  NorrevikDBXL one with its metadata among them) included. A custom transform replaces this file.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" />
  <xsl:template match="@* | node()">
    <xsl:copy>
      <xsl:apply-templates select="@* | node()" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
