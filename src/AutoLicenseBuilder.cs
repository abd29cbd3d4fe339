/*
 * Requests a one-day license for the given soft id from an authorization server and returns it
 * decoded. The request body is form-encoded, and a signature goes in the query string. The "data"
 * field of the JSON reply is Base64-decoded into the license text.
 */
using bstcs.Http;
using bstcs.Util;
using System;
using System.Collections.Generic;

namespace DataCollect.Helper
{
    public class AutoLicenseBuilder
    {
        public static string Get(int nSoftId)
        {
            string strLicense = string.Empty;
            // Any failure, including a missing "data" key or a non-string value, is traced and
            // leaves the empty string as the result, so callers must treat an empty return as no
            // license.
            try
            {
                BigParam bpArgs = new BigParam();
                bpArgs["seller"] = "jalvotec";
                bpArgs["soft_id"] = Convert.ToString(nSoftId);
                bpArgs["day_count"] = "1";
                bpArgs["lic_count"] = "1";
                bpArgs["dev_count"] = "1";
                bpArgs["remark"] = "auto";

                string sPostData = bpArgs.to_post_data();

                string strSign = SignBuilder.GetSignature();

                // The server address comes from the AUTH_SERVER_IP environment variable when it is
                // set, otherwise from the fixed fallback.
                string strIp = Environment.GetEnvironmentVariable("AUTH_SERVER_IP") ?? "203.0.113.10";
                string sAuthUrl = $"http://{strIp}:9999/do_auth_auto?sign={strSign}";

                int nTimeout = 3;
                int nFail = 10;
                HttpResult rHttpRslt = RequestEx.Post(sAuthUrl, sPostData, nTimeout, nFail, "application/x-www-form-urlencoded");
                string sHtml = rHttpRslt.Html;
                Dictionary<string, object> dictRslt = JsonHelper.StrToDict(sHtml);

                strLicense = dictRslt["data"] as string;
                strLicense = Base64Ex.Decode(strLicense, true);
            }
            catch (Exception ex)
            {
                DebugInfo.TracePrint(ex);
            }

            return strLicense;
        }
    }
}
