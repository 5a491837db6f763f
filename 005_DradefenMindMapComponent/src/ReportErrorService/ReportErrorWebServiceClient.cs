// WCF client of the report-error web service (.asmx, SOAP over BasicHttpBinding), written from its callers.
namespace Dradefen.MindMap.Component.ReportErrorService {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    /// <summary>
    /// The service namespace and each operation's Action must match the service, because SOAP
    /// requests are dispatched by that action.
    /// </summary>
    [ServiceContract(Namespace="http://tempuri.org/")]
    public interface IReportErrorWebService {
        
        /// <summary>
        /// Not marked one-way, so the call waits for the service's reply even though it returns
        /// nothing.
        /// </summary>
        [OperationContract(Action="http://tempuri.org/ReportError")]
        void ReportError(int portalId, int moduleId, int userId, string email, string password, string ipAddress, string version, string reportErrorTo, bool shouldLogTrace, string message, string stackTrace, int level);
        
        [OperationContract(Action="http://tempuri.org/GetADownloadToken")]
        string GetADownloadToken(int portalId, int moduleId, int userId, string email, string password, string ipAddress, string version);
        
        [OperationContract(Action="http://tempuri.org/ResendRegistrationConfirmation")]
        bool ResendRegistrationConfirmation(int portalId, int moduleId, int userId, string email, string password, string ipAddress, string version, string confirmEmail, string uiLanguage);
    }
    
    /// <summary>
    /// Each method forwards its arguments unchanged to the channel that ClientBase opens from the
    /// given binding and address. Faults and communication errors surface as exceptions from these
    /// calls.
    /// </summary>
    public class ReportErrorWebServiceClient : ClientBase<IReportErrorWebService>, IReportErrorWebService {
        
        /// <summary>
        /// The binding and address come from the caller; this constructor reads nothing from
        /// configuration.
        /// </summary>
        public ReportErrorWebServiceClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void ReportError(int portalId, int moduleId, int userId, string email, string password, string ipAddress, string version, string reportErrorTo, bool shouldLogTrace, string message, string stackTrace, int level) {
            base.Channel.ReportError(portalId, moduleId, userId, email, password, ipAddress, version, reportErrorTo, shouldLogTrace, message, stackTrace, level);
        }
        
        /// <summary>
        /// Returns the service's string unchanged.
        /// </summary>
        public string GetADownloadToken(int portalId, int moduleId, int userId, string email, string password, string ipAddress, string version) {
            return base.Channel.GetADownloadToken(portalId, moduleId, userId, email, password, ipAddress, version);
        }
        
        /// <summary>
        /// Returns the service's bool answer unchanged.
        /// </summary>
        public bool ResendRegistrationConfirmation(int portalId, int moduleId, int userId, string email, string password, string ipAddress, string version, string confirmEmail, string uiLanguage) {
            return base.Channel.ResendRegistrationConfirmation(portalId, moduleId, userId, email, password, ipAddress, version, confirmEmail, uiLanguage);
        }
    }
}
