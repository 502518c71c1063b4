/*
 * Builds the single static AutoMapper configuration. It maps SharePoint client objects, the
 * Central service contracts and the Common types onto each other. AutoMap must run before any
 * Mapper.Map call that relies on these maps. The lock and the flag make later calls return without
 * reconfiguring. When the target is an interface, ConstructUsing names the concrete class to
 * build. ListItem and FileInformation use ConvertUsing and fill the target by hand.
 */
using System.Linq;
using AutoMapper;
using SP = Microsoft.SharePoint.Client;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.WSPolicy;
using Talberen.Central.Client.WSRoles;
using Talberen.Central.Client.WSSapServer;
using Talberen.Central.Client.WSSiteConfiguration;
using Talberen.Central.Client.WSWorkflow;

namespace Talberen.Central.Client.Helpers
{
    /// <summary>
    /// Registers every map between the SharePoint objects, the service data contracts and the
    /// Common types, once per process.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Guards the mapped flag so that concurrent first calls configure only once.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Set only after Initialize returns, so a call that throws leaves it false and the next
        /// call tries again.
        /// </summary>
        private static bool mapped;

        public static void AutoMap()
        {
            lock (sync)
            {
                if (mapped) return;
                Mapper.Initialize(cfg =>
                {
                    // SharePoint client objects
                    cfg.CreateMap<SP.ContentType, IContentType>().ConstructUsing(s => new ContentType())
                        .ForMember(d => d.Id, o => o.MapFrom(s => s.Id == null ? null : s.Id.ToString()));
                    // The Guid Id becomes a string, and ServerRelativeUrl is read from the list's
                    // RootFolder, so that folder must be usable on the SharePoint object.
                    cfg.CreateMap<SP.List, Common.DocumentLibrary>()
                        .ForMember(d => d.Id, o => o.MapFrom(s => s.Id.ToString()))
                        .ForMember(d => d.ServerRelativeUrl, o => o.MapFrom(s => s.RootFolder.ServerRelativeUrl));
                    // A missing document (null item) maps to null.
                    cfg.CreateMap<SP.ListItem, IItem>().ConvertUsing((s, d, c) =>
                    {
                        if (s == null) return null;
                        // Reuses a destination passed in by the caller, otherwise creates an Item.
                        d = d ?? new Common.Impl.Item();
                        // Assigns the item's FieldValues dictionary as it is, without building a
                        // new one.
                        d.Properties = s.FieldValues;
                        // Maps the content type through the registered SP.ContentType map, so a
                        // null Id becomes a null string.
                        d.contentType = c.Mapper.Map<SP.ContentType, IContentType>(s.ContentType);
                        return d;
                    });
                    cfg.CreateMap<SP.ListItem, IFile>().ConvertUsing((s, d, c) =>
                    {
                        if (s == null) return null;
                        // Because an existing File is reused, this map and the FileInformation map
                        // can fill the same object: this one sets the metadata and the other sets
                        // the stream.
                        d = d ?? new Common.Impl.File();
                        d.DocumentProps = s.FieldValues;
                        d.contentType = c.Mapper.Map<SP.ContentType, IContentType>(s.ContentType);
                        return d;
                    });
                    cfg.CreateMap<SP.FileInformation, IFile>().ConvertUsing((s, d) =>
                    {
                        d = d ?? new Common.Impl.File();
                        // The File refers to the FileInformation's stream; nothing here reads or
                        // copies it.
                        d.FileStream = s.Stream;
                        return d;
                    });

                    // WSPolicy, WSRoles
                    cfg.CreateMap<PolicyDC, Policy>();
                    // Used for each element when PolicyDC's schedule array is mapped into
                    // Policy.PolicySchedules.
                    cfg.CreateMap<PolicyScheduleDC, IPolicySchedule>().ConstructUsing(s => new PolicySchedule());
                    cfg.CreateMap<RoleDC, Role>();

                    // WSSapServer (a credential holds a server configuration, which holds a server type)
                    cfg.CreateMap<SapServerConfigurationDC, SapServerConfiguration>();
                    // Both the concrete and the interface maps are needed: the interface maps
                    // serve nested members typed as interfaces, such as
                    // Policy.SapServerConfiguration and SapServerConfiguration.ServerTypeMaster.
                    cfg.CreateMap<SapServerConfigurationDC, ISapServerConfiguration>().ConstructUsing(s => new SapServerConfiguration());
                    cfg.CreateMap<ServerTypeMasterDC, ServerTypeMaster>();
                    cfg.CreateMap<ServerTypeMasterDC, IServerTypeMaster>().ConstructUsing(s => new ServerTypeMaster());
                    cfg.CreateMap<SapCredentialDC, SapCredential>();
                    // These reverse maps turn the caller's objects back into contracts for the
                    // save and delete calls of WSSapServerClient.
                    cfg.CreateMap<ISapServerConfiguration, SapServerConfigurationDC>();
                    cfg.CreateMap<IServerTypeMaster, ServerTypeMasterDC>();
                    cfg.CreateMap<ISapCredential, SapCredentialDC>();

                    // WSSiteConfiguration
                    cfg.CreateMap<LoggedInUserDC, Common.Impl.LoggedInUser>();
                    cfg.CreateMap<UserSettingDC, IDefault>().ConstructUsing(s => new Common.Impl.Default());
                    cfg.CreateMap<IDefault, UserSettingDC>();
                    cfg.CreateMap<ServerConfigurationDC, IServerConfiguration>().ConstructUsing(s => new Common.Impl.ServerConfiguration());
                    // SiteConfigurationDC and FarmConfigurationDC have a Key with no counterpart,
                    // so only Value is carried.
                    cfg.CreateMap<SiteConfigurationDC, SiteConfiguration>();
                    cfg.CreateMap<FarmConfigurationDC, FarmConfiguration>();

                    // WSWorkflow
                    cfg.CreateMap<Pagination, PaginationDC>();
                    cfg.CreateMap<TaskDC, ITask>().ConstructUsing(s => new Task());
                    // Each TaskDC in the array is built through the TaskDC map above.
                    cfg.CreateMap<TaskCollectionDC, ITaskCollection>();
                    cfg.CreateMap<WorkflowDC, IWorkflow>().ConstructUsing(s => new Workflow());
                    // ItemDC has no content type, so contentType stays null on these items.
                    cfg.CreateMap<ItemDC, IItem>().ConstructUsing(s => new Common.Impl.Item());
                    cfg.CreateMap<ItemCollectionDC, IItemCollection>();
                });
                mapped = true;
            }
        }
    }
}
