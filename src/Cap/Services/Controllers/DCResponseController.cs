using System.IO;
using System.Xml;

namespace Cap.Services.Controllers
{
    /// <summary>
    /// Answers an ESB TRANSACTION whose MESSAGE_BODY/REQUEST entries announce files that are ready.
    /// </summary>
    public class DCResponseController
    {
        /// <summary>
        /// The DC's batch file is ready.
        /// </summary>
        public string processRequest(string msgReq)
        {
            return CheckFiles(msgReq);
        }

        /// <summary>
        /// The call platform's call-result file is ready.
        /// </summary>
        public string ProcessCallResultSync(string msgReq)
        {
            return CheckFiles(msgReq);
        }

        /// <summary>
        /// Success when there is at least one REQUEST and each FILE_PATH + FILE_NAME exists;
        /// malformed XML throws.
        /// </summary>
        private string CheckFiles(string msgReq)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(msgReq);
            XmlNodeList requests = doc.SelectNodes("/TRANSACTION/MESSAGE_BODY/REQUEST");
            if (requests.Count == 0)
                return "No REQUEST in message";

            foreach (XmlNode req in requests)
            {
                string path = Path.Combine(req["FILE_PATH"].InnerText, req["FILE_NAME"].InnerText);
                if (!File.Exists(path))
                    return "File not found: " + path;
            }
            return "Success";
        }
    }
}
