/*
 * Declares one POST web operation that takes the raw XML request body and returns a stream.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Cap.Services.IServices
{
    [ServiceContract]
    public interface IIntelligentCallService
    {
        [OperationContract, WebInvoke(Method = "POST")]
        Stream CallResultSync(Stream xmlParam);
    }
}
