/*
 * Gathers the constants the client library shares: content-type names, document library URL
 * segments paired with display titles, service endpoint paths in four forms, service and Windows
 * authentication kinds, file types and business message keys. Nothing here runs; the values matter
 * only where other code compares or joins them. Because these are const fields, each assembly that
 * uses them bakes the literal in when it is compiled, so a changed public value takes effect
 * elsewhere only after those assemblies are rebuilt.
 */
using System;

namespace Talberen.Central.Client.Helpers
{
    /// <summary>
    /// Each value is the same text as its member name, so a content type read back as a string
    /// matches the member of the same spelling; keep that match when adding members.
    /// </summary>
    public struct DocumentLibararyContentType
    {
        public const string ShuttleFileDoc = "ShuttleFileDoc";
        public const string DataFileDoc = "DataFileDoc";
        public const string DataFileDoc_stp =  "DataFileDoc_stp";
        public const string MetaInfoShuttleFileDoc = "MetaInfoShuttleFileDoc";
        public const string DataTemplateDoc = "DataTemplateDoc";
        public const string QueryFileDoc =  "QueryFileDoc";
        public const string MetaInfoQueryFileDoc = "MetaInfoQueryFileDoc";
        public const string QueryTemplateDoc =  "QueryTemplateDoc";
        public const string DataDictionaryDoc = "DataDictionaryDoc";
        public const string QueryInputDoc = "QueryInputDoc";
        public const string MultiplralneDorDoc = "MultiplralneDorDoc";
        public const string MultipleQueryDoc = "MultipleQueryDoc";
        public const string CompletedDataFileDoc = "CompletedDataFileDoc";
        public const string QueryDataFileDoc = "QueryDataFileDoc";
        public const string Document = "Document";
        public const string Task = "Task";
    }

    /// <summary>
    /// Holds the URL segments of document libraries; each member has a partner of the same name in
    /// DoclibTitles, so the two structs must gain or lose members together. For example,
    /// ShuttleFiles is "ShuttleFiles" here and "TRANSACTION Scripts" as a title.
    /// </summary>
    internal struct DoclibURLs
    {
        public const string CentralZipFiles = "CENTRALZipFiles";
        public const string RunCompletedDataFiles = "RunCompletedDataFiles";
        public const string DataDictionaries = "DataDictionaries";
        public const string DataFiles = "DataFiles";
        public const string MultipleQUERYScripts = "MultipleQueryFiles";
        public const string MultiplralneDorFiles = "MultiplralneDorFiles";
        public const string QUERYDataFiles = "QueryDataFiles";
        public const string QueryInputFiles = "QueryInputFiles";
        public const string QueryFiles = "QueryFiles";
        public const string QueryTemplates = "QueryTemplates";
        public const string SupportingFiles = "SupportingFiles";
        public const string ShuttleFiles = "ShuttleFiles";
        /// <summary>
        /// The only value here that contains a space, and it is the same text as its title, so any
        /// URL built from it carries that space.
        /// </summary>
        public const string DataTemplate = "Data Templates";
        public const string WorkflowPackages = "SolutionPackages";
    }

    /// <summary>
    /// Display titles keyed by the same member names as DoclibURLs; a title can differ from its URL
    /// segment, as with CentralZipFiles, whose segment is "CENTRALZipFiles" and whose title is
    /// "Central Zip Files".
    /// </summary>
    internal struct DoclibTitles
    {
        public const string ShuttleFiles = "TRANSACTION Scripts";
        public const string DataFiles = "Data Files";
        public const string QueryFiles = "QUERY scripts";
        public const string QueryTemplates = "Query Templates";
        public const string SupportingFiles = "Supporting Files";
        public const string QueryInputFiles = "Query Input Files";
        public const string RunCompletedDataFiles = "Completed Data Files";
        public const string MultiplralneDorFiles = "Multiple TRANSACTION Scripts";
        public const string CentralZipFiles = "Central Zip Files";
        public const string DataDictionaries = "Data Dictionaries";
        public const string MultipleQUERYScripts = "Multiple QUERY Scripts";
        public const string QUERYDataFiles = "QUERY Data Files";
        public const string DataTemplate = "Data Templates";
        public const string WorkflowPackages = "Solution Packages";
    }

    /// <summary>
    /// Service paths with "/WCFService" after the .svc file; the other three binding structs use
    /// the same six member names, so each set names the same services and differs only in the path
    /// form.
    /// </summary>
    public struct ServiceBindings
    {
        public const string WSSiteConfigurationBinding = "/_vti_bin/Talberen.Central/WSSiteConfiguration.svc" + "/WCFService";
        public const string WSRolesBinding = "/_vti_bin/Talberen.Central/WSRoles.svc" + "/WCFService";
        public const string WSPolicyBinding = "/_vti_bin/Talberen.Central/WSPolicy.svc" + "/WCFService";
        public const string WSWorkflowBinding = "/_vti_bin/Talberen.Central/WSWorkflow.svc" + "/WCFService";
        public const string WSClientFeatures = "/_vti_bin/Talberen.Central/WSClientFeatures.svc" + "/WCFService";
        public const string WSSapServerBinding = "/_vti_bin/Talberen.Central/WSSapServer.svc" + "/WCFService";
    }

    /// <summary>
    /// The bare .svc paths, with nothing after the file name.
    /// </summary>
    public struct ServiceBindingsHosted
    {
        public const string WSSiteConfigurationBinding = "/_vti_bin/Talberen.Central/WSSiteConfiguration.svc";
        public const string WSRolesBinding = "/_vti_bin/Talberen.Central/WSRoles.svc";
        public const string WSPolicyBinding = "/_vti_bin/Talberen.Central/WSPolicy.svc";
        public const string WSWorkflowBinding = "/_vti_bin/Talberen.Central/WSWorkflow.svc";
        public const string WSClientFeatures = "/_vti_bin/Talberen.Central/WSClientFeatures.svc";
        public const string WSSapServerBinding = "/_vti_bin/Talberen.Central/WSSapServer.svc";
    }

    /// <summary>
    /// The same .svc paths with "/windows" appended after the file name.
    /// </summary>
    public struct ServiceBindingsHostedWindows
    {
        public const string WSSiteConfigurationBinding = "/_vti_bin/Talberen.Central/WSSiteConfiguration.svc" + "/windows";
        public const string WSRolesBinding = "/_vti_bin/Talberen.Central/WSRoles.svc" + "/windows";
        public const string WSPolicyBinding = "/_vti_bin/Talberen.Central/WSPolicy.svc" + "/windows";
        public const string WSWorkflowBinding = "/_vti_bin/Talberen.Central/WSWorkflow.svc" + "/windows";
        public const string WSClientFeatures = "/_vti_bin/Talberen.Central/WSClientFeatures.svc" + "/windows";
        public const string WSSapServerBinding = "/_vti_bin/Talberen.Central/WSSapServer.svc" + "/windows";
    }

    /// <summary>
    /// Points at a separate ".https.svc" file for each service, then appends "/WCFService" as
    /// ServiceBindings does.
    /// </summary>
    public struct ServiceBindingsHttps
    {
        public const string WSSiteConfigurationBinding = "/_vti_bin/Talberen.Central/WSSiteConfiguration.https.svc" + "/WCFService";
        public const string WSRolesBinding = "/_vti_bin/Talberen.Central/WSRoles.https.svc" + "/WCFService";
        public const string WSPolicyBinding = "/_vti_bin/Talberen.Central/WSPolicy.https.svc" + "/WCFService";
        public const string WSWorkflowBinding = "/_vti_bin/Talberen.Central/WSWorkflow.https.svc" + "/WCFService";
        public const string WSClientFeatures = "/_vti_bin/Talberen.Central/WSClientFeatures.https.svc" + "/WCFService";
        public const string WSSapServerBinding = "/_vti_bin/Talberen.Central/WSSapServer.https.svc" + "/WCFService";
    }

    /// <summary>
    /// Enum for ServiceType
    /// </summary>
    public enum ServiceType
    {
        /// <summary>
        /// With no explicit values the members number from 0, so WSSiteConfiguration is 0 and
        /// WSSapServer is 4; reordering them changes any number stored or compared elsewhere.
        /// </summary>
        WSSiteConfiguration,
        WSRoles,
        WSPolicy,
        WSWorkflow,
        WSSapServer
    }

    /// <summary>
    /// Numbered from 1, so the default value 0, as held by an unset field of this type, matches no
    /// named member.
    /// </summary>
    public enum WindowsAuthenticationType
    {
        Basic =	1,
        Ntlm = 2,
        Kerberose = 3
    }

    /// <summary>
    /// The values spell the HTTP authentication scheme names Basic, NTLM and Negotiate, with NTLM
    /// in mixed case; string comparisons against them depend on that case unless they are made
    /// case-insensitive.
    /// </summary>
    public struct WindowsAuthticationError
    {
        public const string Basic = "Basic";
        public const string Ntlm = "Ntlm";
        public const string Negotiate = "Negotiate";
    }

    /// <summary>
    /// Struct for Constant file type
    /// </summary>
    public struct FileTypes
    {
        /// <summary>
        /// As with the content types, each value equals its member name.
        /// </summary>
        public const string ShuttleFile = "ShuttleFile";
        public const string DataFile = "DataFile";
        public const string QueryFile = "QueryFile";
    }

    /// <summary>
    /// Declared without an access modifier, so this top-level struct is internal; each value equals
    /// its member name.
    /// </summary>
    struct BusinessExceptionMessage
    {
        public const string InvalidAuthentication = "InvalidAuthentication";
        public const string ApplicationUrlRequired = "ApplicationUrlRequired";
        public const string LoginNameRequired = "LoginNameRequired";
        public const string PasswordRequired = "PasswordRequired";
        public const string CookieRequired = "CookieRequired";
        public const string CredentialsRequired = "CredentialsRequired";
        public const string BrineRioNotConfigured = "BrineRioNotConfigured";
    }
}
