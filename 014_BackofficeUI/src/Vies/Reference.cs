namespace Vies
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat", ConfigurationName = "Vies.checkVatPortType")]
    public interface checkVatPortType
    {
        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<checkVatResponse> checkVatAsync(checkVatRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<checkVatApproxResponse> checkVatApproxAsync(checkVatApproxRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
    public enum matchCode
    {
        [System.Xml.Serialization.XmlEnum("1")]
        Item1 = 0,

        [System.Xml.Serialization.XmlEnum("2")]
        Item2 = 1,

        [System.Xml.Serialization.XmlEnum("3")]
        Item3 = 2,
    }
}
