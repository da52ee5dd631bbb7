using System;
using System.IO;
using System.Linq;
using System.Net;

using Encoding = System.Text.Encoding;

namespace MelsaTec
{
    public partial class ServerRequest
    {
        /// <summary>
        /// Posts fQuery and reads the server's reply: its XML, encrypted like the request and
        /// base64-encoded. Mode tells that the reply parsed and answers this request; Frerr, that
        /// the server also found the licence valid. A network failure surfaces as WebException.
        /// </summary>
        public FieldTool GetResponse()
        {
            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", fQuery.Select(pair => pair.Key + "=" + pair.Value)));
            fRequest.ContentLength = body.Length;
            using (Stream stream = fRequest.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            string reply;
            using (WebResponse response = fRequest.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                reply = reader.ReadToEnd();
            }

            FieldTool result = new FieldTool();
            try
            {
                CacheEntryDisplay cipher = new CacheEntryDisplay(fLicense.ProductId);
                byte[] xml = cipher.Onresize(Convert.FromBase64String(reply), cipher.Elapsed);
                result.Mode = result.Changed(Encoding.UTF8.GetString(xml)) && result.Lib == fSoapReplyId;
                result.Frerr = result.Mode && Convert.ToBoolean(result.Lpfn);
            }
            catch (FormatException)
            {
                // A reply that is not base64, or whose flag is no boolean, is not valid.
            }
            return result;
        }
    }
}
