namespace Talberen.Central.Client.WSPolicy {
    using System;
    using System.Runtime.Serialization;
    using Talberen.Central.Client.WSSapServer;

    [DataContract]
    public partial class PolicyDC {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public Guid SiteIdentifier { get; set; }
        [DataMember] public string PolicyRule { get; set; }
        [DataMember] public bool ServerType { get; set; }
        [DataMember] public string CreatedBy { get; set; }
        [DataMember] public string TimeZoneId { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public string ModifiedBy { get; set; }
        [DataMember] public DateTime ModifiedOn { get; set; }
        [DataMember] public SapServerConfigurationDC SapServerConfiguration { get; set; }
        [DataMember] public ServerTypeMasterDC ServerTypeMaster { get; set; }
        [DataMember] public PolicyScheduleDC[] PolicySchedules { get; set; }
    }

    [DataContract]
    public partial class PolicyScheduleDC {
        [DataMember] public int AccessType { get; set; }
        [DataMember] public int Month { get; set; }
        [DataMember] public long Day { get; set; }
        [DataMember] public DateTime TimeFrom { get; set; }
        [DataMember] public DateTime TimeTo { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSPolicyClient : System.ServiceModel.ClientBase<IWSPolicy>, IWSPolicy {
        public WSPolicyClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public PolicyDC[] GetPoliciesForUserBySAPServer(string SapServerId, string SapClientId, string ProductName) {
            return base.Channel.GetPoliciesForUserBySAPServer(SapServerId, SapClientId, ProductName);
        }

        public string GetServerCurrentTimeInUTC() {
            return base.Channel.GetServerCurrentTimeInUTC();
        }
    }
}
