/*
 * Declares one POST web operation that takes the raw request body as a stream and returns a
 * stream.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Cap.Services.IServices
{
    [ServiceContract]
    public interface IDCResponseServices
    {
        [OperationContract, WebInvoke(Method = "POST")]
        Stream SendDCFileResponse(Stream stream);
    }
}
