/*
 * Runs the DataCollect helpers once from the command line. It fills the shared setting singletons
 * and the license, pulls the named parameter from the gateway-output JSON and rates each extra
 * argument as a comment. It then prints the JS-call model and saves the request and response.
 */
using bstlib;
using DataCollect.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;

namespace DataCollect.Example
{
    public class Program
    {
        // args: soft id, gateway-output JSON file, parameter name, comments...
        public static void Main(string[] args)
        {
            int nSoftId = Convert.ToInt32(args[0]);
            string strGWOut = File.ReadAllText(args[1]);
            string strParamName = args[2];

            AppSetting.GetRef().SoftId = nSoftId;
            AppSetting.GetRef().VERSION_STR = "1.0.0";
            HtmlSaveUtil.GetRef().nSoftId = nSoftId;

            AppSole.GetRef().License = AutoLicenseBuilder.Get(nSoftId);
            Console.WriteLine("license: " + AppSole.GetRef().License);

            // The cast gives null when the parameter is absent, or when it is a type S entry
            // without data, as the tests show.
            JArray jarrParam = GWParser.GetRespParam(JObject.Parse(strGWOut), strParamName) as JArray;
            Console.WriteLine($"{strParamName}: " + (jarrParam == null ? "null" : jarrParam.ToString(Formatting.None)));

            foreach (string strComment in args.Skip(3))
            {
                Console.WriteLine($"{strComment}: " + (CommentFilterHelp.IsBadComment(strComment) ? "bad" : "ok"));
            }

            Console.WriteLine(JsonConvert.SerializeObject(JsCallHelper.GetjsCallModel(strParamName, strGWOut)));

            // The empty-array fallback means SaveReq never receives null; args[1] is the JSON file
            // path, passed where a URL would go.
            HtmlSaveUtil.GetRef().SaveReq(1, strParamName, args[1], jarrParam ?? new JArray(), "");
            HtmlSaveUtil.GetRef().SaveResp(1, strParamName, strGWOut);
        }
    }
}
