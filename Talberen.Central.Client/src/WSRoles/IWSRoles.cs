namespace Talberen.Central.Client.WSRoles {
    using System;
    
    
    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSRoles.IWSRoles")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IWSRoles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSRoles/GetUsersRole", ReplyAction="http://tempuri.org/IWSRoles/GetUsersRoleResponse")]
        Talberen.Central.Client.WSRoles.RoleDC[] GetUsersRole();

    }
}
