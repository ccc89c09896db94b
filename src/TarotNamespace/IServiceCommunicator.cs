using System.ServiceModel;

namespace TarotNamespace
{
    /// <summary>
    /// The WCF contract ServiceCommunicatorClient talks through.
    /// </summary>
    [ServiceContract]
    public interface IServiceCommunicator
    {
        [OperationContract]
        string GetGuid();

        [OperationContract]
        void SetGuid(string Guid);

        [OperationContract]
        void SetNeedToReconnect(bool NeedToReconnect);
    }
}
