namespace belsaRix.Application.ActivationService {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.activation.example/webservice", ConfigurationName="ActivationService.belsaRixActivateSoap")]
    public interface belsaRixActivateSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.activation.example/webservice/Activate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Activate(string serialKey, string token);
    }
}
