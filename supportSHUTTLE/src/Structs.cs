/*
 * Declares the names the report generator matches against the config file, plus the small records
 * that carry gathered data. ParseConfig maps element names and element text onto these enums with
 * a case-insensitive Enum.Parse, so each member name has to match the config spelling apart from
 * case. The structs carry what the helper classes return into the report's name/value entries.
 */
namespace supportSHUTTLE
{
    enum xmlRoot
    {
        supportshuttle
    }

    /// <summary>
    /// Each member has a case in ParseConfig.PopulateXML. A category element whose name matches no
    /// member makes Enum.Parse throw, and that ends the report.
    /// </summary>
    enum Categories
    {
        appversioninfo,
        productvinfo,
        connectivity,
        envsettings,
        tracefiles,
        objects,
        registrykeys,
        cmdparams,
        user,
        assemblies,
        licensefileinfo
    }

    enum AppVersionInfo
    {
        msaccess,
        msexcel,
        dotnetframework,
        operatingsystem,
        sapserver,
        txshuttle,
        sapgui
    }

    enum TraceFiles
    {
        rfctrace,
        shuttletrace
    }

    enum Connectivity
    {
        website,
        firewall        
    }

    enum EnvSettings
    {
        oslanguage,
        regional,
        registry,
        shuttlesettings
    }

    enum Objects
    {
        logonobject

    }

    struct LicFileInfo
    {
        public string Name;
        public string Content;
    }

    struct AppFileInfo
    {
        public string Name;
        public string Version;
        public string ModifiedDate;
        public string Size;
    }

    public struct User
    {
        public UserType Type;
        public string Name;
        public string AuthenticationType;
        public UserRole Role;
    }

    public enum UserType
    {
        Anonymous, Authenticated, Guest, system
    }

    public enum UserRole
    {
        Administrator, PowerUser, Limited
    }

    public struct RegionalSettings
    {
        public string Language;
        public string DateTimeFormat;
        public string DecimalSeparator;
        public string DigitGroupingSymbol;
    }

    /// <summary>
    /// ParseConfig reports a null Version as Not Installed and lists files only when
    /// InstallationFolder is non-empty.
    /// </summary>
    struct MyFileInfo
    {
        public string Name;
        public string Version;
        public string InstallationFolder;
        public string Size;
    }

    internal struct CMDParams
    {
        public string Header;
        public Data[] objData;
    }

    internal struct Data
    {
        public string Name;
        public string Value;
    }
}
