namespace BTLocalizerGUI.LocalizerWCF {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportedLanguage", Namespace="http://schemas.datacontract.org/2004/07/BTLocalizerWS")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SupportedLanguage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DimFontPCField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FontPcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> UnicodeRangeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Default {
            get {
                return this.DefaultField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultField, value) != true)) {
                    this.DefaultField = value;
                    this.RaisePropertyChanged("Default");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DimFontPC {
            get {
                return this.DimFontPCField;
            }
            set {
                if ((object.ReferenceEquals(this.DimFontPCField, value) != true)) {
                    this.DimFontPCField = value;
                    this.RaisePropertyChanged("DimFontPC");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direction {
            get {
                return this.DirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DirectionField, value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FontPc {
            get {
                return this.FontPcField;
            }
            set {
                if ((object.ReferenceEquals(this.FontPcField, value) != true)) {
                    this.FontPcField = value;
                    this.RaisePropertyChanged("FontPc");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Order {
            get {
                return this.OrderField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderField, value) != true)) {
                    this.OrderField = value;
                    this.RaisePropertyChanged("Order");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> UnicodeRange {
            get {
                return this.UnicodeRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.UnicodeRangeField, value) != true)) {
                    this.UnicodeRangeField = value;
                    this.RaisePropertyChanged("UnicodeRange");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResult", Namespace="http://schemas.datacontract.org/2004/07/BTLocalizerWS")]
    public class OperationResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StackTraceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StackTrace {
            get {
                return this.StackTraceField;
            }
            set {
                if ((object.ReferenceEquals(this.StackTraceField, value) != true)) {
                    this.StackTraceField = value;
                    this.RaisePropertyChanged("StackTrace");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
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

namespace BTLocalizerGUI.LocalizerWCF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WCFServiceClient : System.ServiceModel.ClientBase<BTLocalizerGUI.LocalizerWCF.IWCFService>, BTLocalizerGUI.LocalizerWCF.IWCFService {

        public WCFServiceClient() {
        }
        
        public WCFServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WCFServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WCFServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WCFServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public void setImmediateUpdate(bool value) {
            base.Channel.setImmediateUpdate(value);
        }
        
        public System.Collections.Generic.List<FileForDevice> SaveFilesInPath(LPZFile f, string path) {
            return base.Channel.SaveFilesInPath(f, path);
        }
        
        public System.Collections.Generic.List<SupportedLanguage> getLanguagesFromDevicesAndFWVersion(System.Collections.Generic.List<Device> deviceList, string fwVersion) {
            return base.Channel.getLanguagesFromDevicesAndFWVersion(deviceList, fwVersion);
        }
        
        public System.Collections.Generic.List<LPZFile> getLPZs(bool noUnicode) {
            return base.Channel.getLPZs(noUnicode);
        }
        
        public System.Collections.Generic.List<LPZFile> getLatestLPZs(string fwVersion) {
            return base.Channel.getLatestLPZs(fwVersion);
        }
        
        public LPZFile getLPZ(string packageID, string version) {
            return base.Channel.getLPZ(packageID, version);
        }
        
        public LPZFile GetLPZFromLanguageDevicesANDFWVersion(SupportedLanguage l, System.Collections.Generic.List<Device> devices, LPZFile f, string version) {
            return base.Channel.GetLPZFromLanguageDevicesANDFWVersion(l, devices, f, version);
        }
        
        public System.Collections.Generic.List<LPZFile> getLPZsFromDevicesANDFWVersion(System.Collections.Generic.List<Device> deviceList, string fwVersion) {
            return base.Channel.getLPZsFromDevicesANDFWVersion(deviceList, fwVersion);
        }
        
        public System.Collections.Generic.List<LPZFile> getLPZsFromLanguageDevicesANDFWVersion(SupportedLanguage lang, System.Collections.Generic.List<Device> deviceList, string fwVersion) {
            return base.Channel.getLPZsFromLanguageDevicesANDFWVersion(lang, deviceList, fwVersion);
        }
        
        public string getLPZPath() {
            return base.Channel.getLPZPath();
        }
        
        public bool isUpToDateLPZLists(System.Collections.Generic.List<LPZFile> list) {
            return base.Channel.isUpToDateLPZLists(list);
        }
        
        public SupportedLanguage getDefaultLanguage(LPZFile f) {
            return base.Channel.getDefaultLanguage(f);
        }
        
        public OperationResult GetResult() {
            return base.Channel.GetResult();
        }
        
        public int getNumberOfLPZ() {
            return base.Channel.getNumberOfLPZ();
        }
    }
}
