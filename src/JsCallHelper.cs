/*
 * Builds the request model for a named interface call. It stamps the model with this machine's
 * host name, the app's soft id and version, and the current license, and uses the caller's source
 * text as the input.
 */
using bstcs.Util;
using bstlib;
using DataCollect.Models;
using Newtonsoft.Json.Linq;

namespace DataCollect.Helper
{
    public class JsCallHelper
    {

        static public JsCallModel GetjsCallModel(string strIfcName,string strSrc )
        {

            JsCallModel jsnPost = new JsCallModel();

        
            jsnPost.sIfcName = strIfcName;

            jsnPost.sComputerName = TerminalScreen.GetHostName();

            jsnPost.nSoftId = AppSetting.GetRef().SoftId;
            jsnPost.sClientVer = AppSetting.GetRef().VERSION_STR;
            jsnPost.sLicense = AppSole.GetRef().License;

            jsnPost.sInput = strSrc;

            return jsnPost;
        }
    }
}
