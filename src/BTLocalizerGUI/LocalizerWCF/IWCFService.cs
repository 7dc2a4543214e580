namespace BTLocalizerGUI.LocalizerWCF
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LocalizerWCF.IWCFService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IWCFService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/setImmediateUpdate", ReplyAction="http://tempuri.org/IWCFService/setImmediateUpdateResponse")]
        void setImmediateUpdate(bool value);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/SaveFilesInPath", ReplyAction="http://tempuri.org/IWCFService/SaveFilesInPathResponse")]
        System.Collections.Generic.List<FileForDevice> SaveFilesInPath(LPZFile f, string path);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLanguagesFromDevicesAndFWVersion", ReplyAction="http://tempuri.org/IWCFService/getLanguagesFromDevicesAndFWVersionResponse")]
        System.Collections.Generic.List<SupportedLanguage> getLanguagesFromDevicesAndFWVersion(System.Collections.Generic.List<Device> deviceList, string fwVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLPZs", ReplyAction="http://tempuri.org/IWCFService/getLPZsResponse")]
        System.Collections.Generic.List<LPZFile> getLPZs(bool noUnicode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLatestLPZs", ReplyAction="http://tempuri.org/IWCFService/getLatestLPZsResponse")]
        System.Collections.Generic.List<LPZFile> getLatestLPZs(string fwVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLPZ", ReplyAction="http://tempuri.org/IWCFService/getLPZResponse")]
        LPZFile getLPZ(string packageID, string version);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/GetLPZFromLanguageDevicesANDFWVersion", ReplyAction="http://tempuri.org/IWCFService/GetLPZFromLanguageDevicesANDFWVersionResponse")]
        LPZFile GetLPZFromLanguageDevicesANDFWVersion(SupportedLanguage l, System.Collections.Generic.List<Device> devices, LPZFile f, string version);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLPZsFromDevicesANDFWVersion", ReplyAction="http://tempuri.org/IWCFService/getLPZsFromDevicesANDFWVersionResponse")]
        System.Collections.Generic.List<LPZFile> getLPZsFromDevicesANDFWVersion(System.Collections.Generic.List<Device> deviceList, string fwVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLPZsFromLanguageDevicesANDFWVersion", ReplyAction="http://tempuri.org/IWCFService/getLPZsFromLanguageDevicesANDFWVersionResponse")]
        System.Collections.Generic.List<LPZFile> getLPZsFromLanguageDevicesANDFWVersion(SupportedLanguage lang, System.Collections.Generic.List<Device> deviceList, string fwVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getLPZPath", ReplyAction="http://tempuri.org/IWCFService/getLPZPathResponse")]
        string getLPZPath();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/isUpToDateLPZLists", ReplyAction="http://tempuri.org/IWCFService/isUpToDateLPZListsResponse")]
        bool isUpToDateLPZLists(System.Collections.Generic.List<LPZFile> list);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getDefaultLanguage", ReplyAction="http://tempuri.org/IWCFService/getDefaultLanguageResponse")]
        SupportedLanguage getDefaultLanguage(LPZFile f);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/GetResult", ReplyAction="http://tempuri.org/IWCFService/GetResultResponse")]
        OperationResult GetResult();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/getNumberOfLPZ", ReplyAction="http://tempuri.org/IWCFService/getNumberOfLPZResponse")]
        int getNumberOfLPZ();
    }
}
