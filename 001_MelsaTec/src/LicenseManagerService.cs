/*
 * Checks a license with the licensing server by sending a CreateLicense request through
 * ServerRequest. VerifyLicense records the check time on the license and records the verified time
 * only when the response has both Mode and Frerr true. A WebException from the request reaches the
 * caller before either time is set.
 */
using System;
using System.Management;
using System.Web;
using System.Security.Cryptography;

namespace MelsaTec
{
    /// <summary>
    /// A LicenseManagerService.
    /// </summary>
    public class LicenseManagerService
    {
		public string ProductId
		{
			get { return fProductId; }
		}
		
		public string fProductId = string.Empty;
		
        public LicenseManagerService(string result)
		{
			this.fProductId = result;
		}

        /// <summary>
        /// Verifies the license.
        /// </summary>
        /// <param name="license">The license.</param>
        /// <returns>if the license is valid.</returns>
        public bool VerifyLicense(NameEast license)
        {
            FieldTool response = ServerRequest.ServerReq(license, "CreateLicense", null).GetResponse();
            DateTime current = DateTime.Now;
            license.LastChecked = current;

            bool isValid = response.Mode && response.Frerr;

            if (isValid == true)
            {
                license.LastVerified = current;
            }

            return isValid;
        }
    }
}
