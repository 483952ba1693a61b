/*
 * A WebClient whose requests wait up to one hour (60 × 60 × 1000 ms) before timing out.
 */
using System;
using System.Net;

namespace SyncInstaller
{
    public class PatientWebClient : WebClient
    {
        #region Methods
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest Request = base.GetWebRequest(address);
            Request.Timeout = 60 * 60 * 1000;
            return Request;
        }
        #endregion
    }
}
