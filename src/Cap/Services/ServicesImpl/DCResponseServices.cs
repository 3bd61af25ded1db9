/*
 * Exposes a stream-in, stream-out service operation that reads the whole request body as text,
 * hands it to DCResponseController.processRequest, and returns the reply string as a UTF-8 byte
 * stream.
 */
using System;
using System.IO;
using System.Text;
using System.ServiceModel;
using Cap.Services.IServices;
using Cap.Services.Controllers;
using System.ServiceModel.Activation;
using Cap.Exceptions;

namespace Cap.Services.ServicesImpl
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class DCResponseServices : IDCResponseServices
    {
        public Stream SendDCFileResponse(Stream stream)
        {
            Stream streamRes = null;

            string msg = "Success";

            try
            {
                StreamReader reader = new StreamReader(stream);
                // ReadToEnd buffers the entire request, so the controller always receives one
                // complete message.
                string msgReq = reader.ReadToEnd();

                msg = new DCResponseController().processRequest(msgReq);

                byte[] byteArray = Encoding.UTF8.GetBytes(msg);
                streamRes = new MemoryStream(byteArray);

            }
            catch (Exception ex)
            {
                // A failure in reading, processing or encoding leaves streamRes null, so null is
                // returned unless the handler rethrows.
                ExceptionHandler.HandleException(ex, "BusinessPolicy");
            }
            return streamRes;
        }
    }
}
