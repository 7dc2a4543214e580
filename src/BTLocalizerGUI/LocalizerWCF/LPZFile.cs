namespace BTLocalizerGUI.LocalizerWCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LPZFile", Namespace="http://schemas.datacontract.org/2004/07/BTLocalizerWS")]
    [System.SerializableAttribute()]
    public class LPZFile : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<BTLocalizerGUI.LocalizerWCF.Device> DevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<BTLocalizerGUI.LocalizerWCF.FileForDevice> FilesForDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<BTLocalizerGUI.LocalizerWCF.SupportedLanguage> SupportedLanguagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> UnicodeRangeListField;
        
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
        public System.Collections.Generic.List<BTLocalizerGUI.LocalizerWCF.Device> Devices {
            get {
                return this.DevicesField;
            }
            set {
                if ((object.ReferenceEquals(this.DevicesField, value) != true)) {
                    this.DevicesField = value;
                    this.RaisePropertyChanged("Devices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BTLocalizerGUI.LocalizerWCF.FileForDevice> FilesForDevice {
            get {
                return this.FilesForDeviceField;
            }
            set {
                if ((object.ReferenceEquals(this.FilesForDeviceField, value) != true)) {
                    this.FilesForDeviceField = value;
                    this.RaisePropertyChanged("FilesForDevice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackageID {
            get {
                return this.PackageIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PackageIDField, value) != true)) {
                    this.PackageIDField = value;
                    this.RaisePropertyChanged("PackageID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackageName {
            get {
                return this.PackageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PackageNameField, value) != true)) {
                    this.PackageNameField = value;
                    this.RaisePropertyChanged("PackageName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PackageVersion {
            get {
                return this.PackageVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.PackageVersionField, value) != true)) {
                    this.PackageVersionField = value;
                    this.RaisePropertyChanged("PackageVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                if ((object.ReferenceEquals(this.PathField, value) != true)) {
                    this.PathField = value;
                    this.RaisePropertyChanged("Path");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BTLocalizerGUI.LocalizerWCF.SupportedLanguage> SupportedLanguages {
            get {
                return this.SupportedLanguagesField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportedLanguagesField, value) != true)) {
                    this.SupportedLanguagesField = value;
                    this.RaisePropertyChanged("SupportedLanguages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> UnicodeRangeList {
            get {
                return this.UnicodeRangeListField;
            }
            set {
                if ((object.ReferenceEquals(this.UnicodeRangeListField, value) != true)) {
                    this.UnicodeRangeListField = value;
                    this.RaisePropertyChanged("UnicodeRangeList");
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
