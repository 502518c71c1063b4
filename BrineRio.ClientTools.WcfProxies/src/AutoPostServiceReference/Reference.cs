namespace BrineRio.ClientTools.WcfProxies.AutoPostServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerRunnerParameters", Namespace="http://schemas.datacontract.org/2004/07/Talberen.TransactionServer")]
    public partial class ServerRunnerParameters : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallBackWebServiceUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DataSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataSourceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataSourceExtensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScriptNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SheetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TransactionPerRunField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] TxRFileField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallBackWebServiceUrl {
            get {
                return this.CallBackWebServiceUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.CallBackWebServiceUrlField, value) != true)) {
                    this.CallBackWebServiceUrlField = value;
                    this.RaisePropertyChanged("CallBackWebServiceUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionString {
            get {
                return this.ConnectionStringField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionStringField, value) != true)) {
                    this.ConnectionStringField = value;
                    this.RaisePropertyChanged("ConnectionString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DataSource {
            get {
                return this.DataSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.DataSourceField, value) != true)) {
                    this.DataSourceField = value;
                    this.RaisePropertyChanged("DataSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataSourceName {
            get {
                return this.DataSourceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DataSourceNameField, value) != true)) {
                    this.DataSourceNameField = value;
                    this.RaisePropertyChanged("DataSourceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataSourceExtension {
            get {
                return this.DataSourceExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.DataSourceExtensionField, value) != true)) {
                    this.DataSourceExtensionField = value;
                    this.RaisePropertyChanged("DataSourceExtension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScriptName {
            get {
                return this.ScriptNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ScriptNameField, value) != true)) {
                    this.ScriptNameField = value;
                    this.RaisePropertyChanged("ScriptName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SheetName {
            get {
                return this.SheetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SheetNameField, value) != true)) {
                    this.SheetNameField = value;
                    this.RaisePropertyChanged("SheetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TransactionPerRun {
            get {
                return this.TransactionPerRunField;
            }
            set {
                if ((this.TransactionPerRunField.Equals(value) != true)) {
                    this.TransactionPerRunField = value;
                    this.RaisePropertyChanged("TransactionPerRun");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] TxRFile {
            get {
                return this.TxRFileField;
            }
            set {
                if ((object.ReferenceEquals(this.TxRFileField, value) != true)) {
                    this.TxRFileField = value;
                    this.RaisePropertyChanged("TxRFile");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MultiExecutionParameters", Namespace="http://talberen.com/server/")]
    public partial class MultiExecutionParameters : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallBackWebServiceUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SAPConnectionStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScriptInfo[] TransactionScriptsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TransactionsPerRunField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallBackWebServiceUrl {
            get {
                return this.CallBackWebServiceUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.CallBackWebServiceUrlField, value) != true)) {
                    this.CallBackWebServiceUrlField = value;
                    this.RaisePropertyChanged("CallBackWebServiceUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SAPConnectionString {
            get {
                return this.SAPConnectionStringField;
            }
            set {
                if ((object.ReferenceEquals(this.SAPConnectionStringField, value) != true)) {
                    this.SAPConnectionStringField = value;
                    this.RaisePropertyChanged("SAPConnectionString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScriptInfo[] TransactionScripts {
            get {
                return this.TransactionScriptsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionScriptsField, value) != true)) {
                    this.TransactionScriptsField = value;
                    this.RaisePropertyChanged("TransactionScripts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TransactionsPerRun {
            get {
                return this.TransactionsPerRunField;
            }
            set {
                if ((this.TransactionsPerRunField.Equals(value) != true)) {
                    this.TransactionsPerRunField = value;
                    this.RaisePropertyChanged("TransactionsPerRun");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
