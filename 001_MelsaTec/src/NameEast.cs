/*
 * Holds one license record and moves it between a dialog, an encrypted XML file and an XML
 * document. Down shows RegLicForm and returns its filled record. Global serializes the fields to
 * XML and encrypts them with a CacheEntryDisplay keyed by the product id. The two-argument
 * constructor decrypts such a file, reads the fields back and rejects the file unless the product
 * id matches the supplied key and the stored drive value matches AssemblyProxyStyle.Try. Get
 * builds a separate, unsaved XML document from a subset of the fields.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace MelsaTec
{
    public class NameEast
    {
        /// <summary>
        /// Each string field starts at BaseEncoderButton.Date and the two dates start null. The
        /// public properties below give the fields readable names.
        /// </summary>
        public string Text = BaseEncoderButton.Date;
        public string Spn = BaseEncoderButton.Date;
        public string Host = BaseEncoderButton.Date;
        public string Buffer = BaseEncoderButton.Date;
        public string Hdr = BaseEncoderButton.Date;
        public DateTime? Lambda;
        public DateTime? Name;
        public string Ydm = BaseEncoderButton.Date;

        /// <summary>
        /// Returns null when the dialog closes with anything but OK. Otherwise it returns the
        /// dialog's fLicense record, whose Text was preset to txt so the product id carries
        /// through.
        /// </summary>
        public static NameEast Down(string txt, Form formToParent)
        {
            NameEast result = null;
            RegLicForm frm = new RegLicForm();
            frm.Text = HtmlMethod.Invoke(txt) + SafeDataDelegate.Will;
            frm.fLicense.Text = txt;

            frm.Owner = formToParent;
            
            if (frm.ShowDialog() == DialogResult.OK) {
                result = frm.fLicense;
            }
            return result;
        }

        /// <summary>
        /// The element names written here must match the ones the two-argument constructor reads.
        /// Renaming one makes existing files fail to load.
        /// </summary>
        public void Global(string pathToFile)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement node;
            node = doc.CreateElement(EncoderError.ValueRefanytype);
            doc.AppendChild(node);

            XmlAttribute attr = doc.CreateAttribute(SafeAggregation.Form);
            attr.Value = TextTypeattrResult.Begindraga;
            node.Attributes.Append(attr);

            node.AppendChild(CreateNode(doc, PipelineCode.Notifications, Text));
            node.AppendChild(CreateNode(doc, CategoriesParallel.Tip, Spn));
            node.AppendChild(CreateNode(doc, QueryAttribute.Body, Host));
            node.AppendChild(CreateNode(doc, FactoryObject.Tooltip, Buffer));
            node.AppendChild(CreateNode(doc, MethodField.RequestWrong, Hdr));

            node.AppendChild(CreateNode(doc, ComboType.Var, Ydm));
            // A null date writes an empty element, because Nullable ToString returns an empty
            // string. Dates are written in the current culture's format.
            node.AppendChild(CreateNode(doc, TextThreadFlags.All, Lambda.ToString()));
            node.AppendChild(CreateNode(doc, EnumerableSort.String, Name.ToString()));

            if (!Directory.Exists(Path.GetDirectoryName(pathToFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(pathToFile));
            }

            // The XML is first written to memory and rewound to 0. The CryptoStream in Read mode
            // can then pull plaintext from the start and return ciphertext.
            using (MemoryStream xmlDocStream = new MemoryStream())
            {
                XmlWriter writer = XmlWriter.Create(xmlDocStream);
                doc.WriteTo(writer);
                writer.Flush();
                xmlDocStream.Position = 0;

                // The key comes from Text, the product id, so the file can only be read back by
                // passing that same id as the constructor's value argument.
                CacheEntryDisplay des = new CacheEntryDisplay(Text);

                using (CryptoStream cryptoStream = new CryptoStream(xmlDocStream, des.Collection, CryptoStreamMode.Read))
                {
                    using (FileStream f2 = System.IO.File.Create(pathToFile))
                    {
                        // Copies ciphertext in 8192-byte chunks until Read returns 0, which
                        // happens after the final padded block.
                        var buffer = new byte[8192];
                        int bytesRead;
                        while ((bytesRead = cryptoStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            f2.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new document from Spn, Host, Buffer, either Hdr or callback, either value or a
        /// fixed constant, and icon; nothing is saved and no field changes. A null value makes
        /// ToUpper throw NullReferenceException.
        /// </summary>
        public XmlDocument Get(string value, int icon, string callback)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement node;
            node = doc.CreateElement(NodeHostLogon.Source); 
            doc.AppendChild(node);

            XmlAttribute attr = doc.CreateAttribute(ExceptionAttribute.Visible);
            attr.Value = TextTypeattrResult.Begindraga;
            node.Attributes.Append(attr);

            node.AppendChild(CreateNode(doc, ExpressionParent.Selected, Spn));
            node.AppendChild(CreateNode(doc, FunctionSspiType.NameWritebuffering, Host));

            // A null callback writes Hdr under one element name. Any other callback, even an empty
            // string, is written under a different element name instead.
            if (callback == null)
            {
                node.AppendChild(CreateNode(doc, EventsType.Control, Hdr));
            }
            else
            {
                node.AppendChild(CreateNode(doc, DialogGrid.Dfcs, callback));
            }

            node.AppendChild(CreateNode(doc, Event.Button, Buffer));

            // When value, upper-cased, equals File.ChangedDescr, the CmsUnicast.Grid constant is
            // written under another element name instead of value. The match is case-insensitive
            // only on value's side.
            if (value.ToUpper() == File.ChangedDescr)
            {
                node.AppendChild(CreateNode(doc, ViewToolAudit.Processor, CmsUnicast.Grid));
            }
            else
            {
                node.AppendChild(CreateNode(doc, StateViewEnumerator.Check, value));
            }
            node.AppendChild(CreateNode(doc, SurrogateResultPing.DescrTop, icon.ToString()));

            node.AppendChild(CreateNode(doc, AssemblyForServer.DescrDomain, CmsUnicast.Grid));

            return doc;
        }

        /// <summary>
        /// These properties are plain aliases for the fields above and add no checks.
        /// </summary>
        public string ProductId
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ComputerName
        {
            get { return Spn; }
            set { Spn = value; }
        }

        public string UserName
        {
            get { return Host; }
            set { Host = value; }
        }

        public string LicenseKey
        {
            get { return Buffer; }
            set { Buffer = value; }
        }

        public string MacAddress
        {
            get { return Hdr; }
            set { Hdr = value; }
        }

        public DateTime? LastVerified
        {
            get { return Lambda; }
            set { Lambda = value; }
        }

        public DateTime? LastChecked
        {
            get { return Name; }
            set { Name = value; }
        }

        public string HardDriveSerialNumber
        {
            get { return Ydm; }
            set { Ydm = value; }
        }

        public NameEast()
        {
        }

        /// <summary>
        /// Reads the license file at path info and decrypts it with a key derived from value. A
        /// different value from the one used by Global yields bytes that fail to parse and so end
        /// in InvalidLicenseException.
        /// </summary>
        public NameEast(string info, string value)
        {
            try
            {
                string buffer;

                using (FileStream fsSource = System.IO.File.OpenRead(info))
                {
                    CacheEntryDisplay des = new CacheEntryDisplay(value);

                    using (CryptoStream cryptoStream = new CryptoStream(fsSource, des.Elapsed, CryptoStreamMode.Read))
                    {
                        buffer = new StreamReader(cryptoStream).ReadToEnd();
                    }
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                doc.LoadXml(buffer);

                // If an element is missing, the indexer returns null and the InnerText access
                // throws, which the general catch turns into InvalidLicenseException.
                Text = doc.DocumentElement[PipelineCode.Notifications].InnerText;
                Spn = doc.DocumentElement[CategoriesParallel.Tip].InnerText;
                Host = doc.DocumentElement[QueryAttribute.Body].InnerText;
                Buffer = doc.DocumentElement[FactoryObject.Tooltip].InnerText;
                Hdr = doc.DocumentElement[MethodField.RequestWrong].InnerText;

                Ydm = doc.DocumentElement[ComboType.Var].InnerText;
                // An empty date element, as written for a null date, makes Convert.ToDateTime
                // throw FormatException, so the file is rejected. Parsing uses the current
                // culture.
                Lambda = Convert.ToDateTime(doc.DocumentElement[TextThreadFlags.All].InnerText);
                Name = Convert.ToDateTime(doc.DocumentElement[EnumerableSort.String].InnerText);

                // Binds the file both to the product id passed in and to the current drive. A copy
                // on a machine where Try returns a different value is rejected.
                if (Text != value || Ydm != AssemblyProxyStyle.Try())
                {
                    throw new InvalidLicenseException();
                }
            }
            catch (FileNotFoundException)
            {
                // Only a missing file maps to LicenseNotFoundException. A missing directory raises
                // DirectoryNotFoundException, which is not a FileNotFoundException and so reaches
                // the general catch.
                throw new LicenseNotFoundException();
            }
            catch (Exception)
            {
                // Catches everything else, including the InvalidLicenseException thrown above, and
                // throws a fresh InvalidLicenseException.
                throw new InvalidLicenseException();
            }
        }

        /// <summary>
        /// Creates an element whose text is value. InnerText escapes markup characters, so they are
        /// stored as text rather than parsed.
        /// </summary>
        private static XmlElement CreateNode(XmlDocument doc, string name, string value)
        {
            XmlElement element = doc.CreateElement(name);
            element.InnerText = value;
            return element;
        }
    }
}
