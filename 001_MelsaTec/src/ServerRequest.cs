/*
 * Builds, without sending, a POST request for one licensing method. ServerReq asks the license for
 * the method's XML, serializes it and passes the UTF-8 bytes through CacheEntryDisplay keyed by
 * the product id. The result is stored Base64- and URL-encoded in fQuery, next to the product id
 * and a Soap flag. The random fSoapReplyId goes into the license's XML builder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using Encoding = System.Text.Encoding;

namespace MelsaTec
{
    public partial class ServerRequest
    {
        #region Public Variables

        public System.Net.WebRequest fRequest;
        public NameEast fLicense;
        public int fSoapReplyId;
        public Dictionary<string, string> fQuery = new Dictionary<string, string>();
        public string fSoapMessage = string.Empty;

        #endregion // Public Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerRequest"/> class.
        /// </summary>
        public ServerRequest()
        {
            Random random = new Random();
            // Next's upper bound is exclusive, so the id can be any int except int.MaxValue.
            this.fSoapReplyId = random.Next(int.MinValue, int.MaxValue);
        }

        #endregion // Constructor

        #region ServerRequest Methods

        public static ServerRequest ServerReq(NameEast source, string method, string errorCol)
        {
            ServerRequest result = new ServerRequest();
            result.fLicense = source;
            result.fRequest = System.Net.WebRequest.Create("http://licensing.example/Server/vl2.aspx");
            result.fRequest.Method = "POST";
            result.fRequest.ContentType = "text/xml; charset=utf-8";

            result.fSoapMessage = method;
			XmlDocument list = result.fLicense.Get( method, result.fSoapReplyId, errorCol );

            string str = string.Empty;
            using (MemoryStream stream = new MemoryStream())
            {
                System.Xml.XmlWriter namesXml = System.Xml.XmlWriter.Create(stream);
                list.WriteTo(namesXml);
                namesXml.Flush();

                // Flush moves the writer's output into the stream. Rewinding then lets the reader
                // start at the beginning; without it, ReadToEnd would return an empty string.
                stream.Position = 0;

                using (StreamReader reader = new StreamReader(stream))
                {
                    str = reader.ReadToEnd();
                }
            }

            CacheEntryDisplay cipher = new CacheEntryDisplay(source.ProductId);
            result.fQuery.Add("ProductId", source.ProductId.ToString());

            // get the data
            byte[] licData = cipher.Onresize(Encoding.UTF8.GetBytes(str), cipher.Collection);
            // Base64 output can contain '+', '/' and '=', which UrlEncode escapes so the value
            // survives in a query string.
            result.fQuery.Add("Request", System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(licData)));
            result.fQuery.Add("Soap", "1");

            return result;
        }

        #endregion // ServerRequest Methods
    }
}
