<?xml version="1.0" encoding="utf-8"?>
<!-- Shows a supportSHUTTLE report as a web page: one table per category. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />

  <xsl:template match="/supportshuttle">
    <html>
      <head>
        <title><xsl:value-of select="headerdata/Header" /></title>
        <link rel="stylesheet" type="text/css" href="supportshuttle.css" />
      </head>
      <body>
        <xsl:apply-templates />
      </body>
    </html>
  </xsl:template>

  <xsl:template match="headerdata" priority="2">
    <h1><xsl:value-of select="Header" /></h1>
    <p class="header">Version <xsl:value-of select="Version" />, report of <xsl:value-of select="ReportDate" /></p>
  </xsl:template>

  <xsl:template match="footerdata" priority="2">
    <p class="footer"><xsl:value-of select="CopyRight" /></p>
  </xsl:template>

  <!-- A category: its title, then a table of its entries. -->
  <xsl:template match="supportshuttle/*" priority="1">
    <h2>
      <xsl:choose>
        <xsl:when test="local-name() = 'appversioninfo'">Application Versions</xsl:when>
        <xsl:when test="local-name() = 'productvinfo'">Product Versions</xsl:when>
        <xsl:when test="local-name() = 'envsettings'">Environment Settings</xsl:when>
        <xsl:when test="local-name() = 'connectivity'">Connectivity</xsl:when>
        <xsl:when test="local-name() = 'tracefiles'">Trace Files</xsl:when>
        <xsl:when test="local-name() = 'objects'">Objects</xsl:when>
        <xsl:when test="local-name() = 'registrykeys'">Registry Keys</xsl:when>
        <xsl:when test="local-name() = 'cmdparams'">Command-Line Parameters</xsl:when>
        <xsl:when test="local-name() = 'user'">User</xsl:when>
        <xsl:when test="local-name() = 'assemblies'">Assemblies</xsl:when>
        <xsl:when test="local-name() = 'licensefileinfo'">License Files</xsl:when>
        <xsl:otherwise><xsl:value-of select="local-name()" /></xsl:otherwise>
      </xsl:choose>
    </h2>
    <table>
      <xsl:apply-templates />
    </table>
  </xsl:template>

  <!-- Application, Item, Trace, RegisrtyKey, info, Assembly, License, Setting, Data. -->
  <xsl:template match="*[Name]">
    <tr>
      <th><xsl:value-of select="Name" /></th>
      <td colspan="4"><pre><xsl:value-of select="Value" /></pre></td>
    </tr>
  </xsl:template>

  <!-- A product and the files in its installation folder. -->
  <xsl:template match="Product" priority="1">
    <tr>
      <th><xsl:value-of select="Name" /></th>
      <td colspan="4"><xsl:value-of select="Value" /></td>
    </tr>
    <xsl:apply-templates select="FileInfo" />
  </xsl:template>

  <xsl:template match="FileInfo" priority="1">
    <tr class="file">
      <td><xsl:value-of select="Name" /></td>
      <td><xsl:value-of select="Version" /></td>
      <td><xsl:value-of select="ModifiedDate" /></td>
      <td><xsl:value-of select="Size" /></td>
      <td />
    </tr>
  </xsl:template>

  <!-- OSSettings, RegionalSettings, RegistrySettings, SHUTTLESettings; Param with its Header. -->
  <xsl:template match="OSSettings | RegionalSettings | RegistrySettings | SHUTTLESettings | Param" priority="1">
    <tr class="group">
      <th colspan="5">
        <xsl:choose>
          <xsl:when test="Header"><xsl:value-of select="Header" /></xsl:when>
          <xsl:otherwise><xsl:value-of select="local-name()" /></xsl:otherwise>
        </xsl:choose>
      </th>
    </tr>
    <xsl:apply-templates select="Setting | Data" />
  </xsl:template>

  <!-- An element holding only text, such as an object item. -->
  <xsl:template match="*[not(*)]">
    <tr>
      <th><xsl:value-of select="local-name()" /></th>
      <td colspan="4"><xsl:value-of select="." /></td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
