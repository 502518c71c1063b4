namespace Talberen.Central.Client.WSRoles {
    using System.Runtime.Serialization;

    [DataContract]
    public partial class RoleDC {
        [DataMember] public int RoleId { get; set; }
        [DataMember] public string RoleName { get; set; }
        [DataMember] public string RoleDescription { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSRolesClient : System.ServiceModel.ClientBase<IWSRoles>, IWSRoles {
        public WSRolesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public RoleDC[] GetUsersRole() {
            return base.Channel.GetUsersRole();
        }
    }
}
