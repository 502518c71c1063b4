namespace Talberen.Central.Client.WSPolicy {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSPolicy.IWSPolicy")]
    public interface IWSPolicy {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSPolicy/GetPoliciesForUserBySAPServer", ReplyAction="http://tempuri.org/IWSPolicy/GetPoliciesForUserBySAPServerResponse")]
        Talberen.Central.Client.WSPolicy.PolicyDC[] GetPoliciesForUserBySAPServer(string SapServerId, string SapClientId, string ProductName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSPolicy/GetServerCurrentTimeInUTC", ReplyAction="http://tempuri.org/IWSPolicy/GetServerCurrentTimeInUTCResponse")]
        string GetServerCurrentTimeInUTC();

    }
}
