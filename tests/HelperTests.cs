/*
 * These Xunit facts run each DataCollect helper on fixed inputs. The comment filter gets one
 * phrase each way, and GWParser gets list, string and data-less entries. JsCallHelper is checked
 * after the setting singletons are filled, HtmlSaveUtil with soft id 0, and AutoLicenseBuilder
 * against the loopback address. Values set on the singletons persist into later facts in the same
 * run.
 */
using bstcs.Util;
using bstlib;
using DataCollect.Helper;
using DataCollect.Models;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using Xunit;

namespace DataCollect.Tests
{
    public class HelperTests
    {
        [Fact]
        public void CommentFilter_FindsNegativeWords()
        {
            Assert.True(CommentFilterHelp.IsBadComment("物流太慢了"));
            Assert.False(CommentFilterHelp.IsBadComment("很好用"));
        }

        [Fact]
        public void GWParser_GivesArrayByType()
        {
            JObject jsnGWOut = JObject.Parse("{\"Keywords\":{\"type\":\"L\",\"data\":[\"a\",\"b\"]},\"Url\":{\"type\":\"S\",\"data\":\"http://x\"},\"Citys\":{\"type\":\"S\"}}");

            Assert.Equal(new[] { "a", "b" }, ((JArray)GWParser.GetRespParam(jsnGWOut, "Keywords")).ToObject<string[]>());
            Assert.Equal(new[] { "http://x" }, ((JArray)GWParser.GetRespParam(jsnGWOut, "Url")).ToObject<string[]>());
            // A name absent from the object and a type S entry with no data both give null rather
            // than throwing.
            Assert.Null(GWParser.GetRespParam(jsnGWOut, "sShowFieldList"));
            Assert.Null(GWParser.GetRespParam(jsnGWOut, "Citys"));
        }

        [Fact]
        public void JsCallHelper_CarriesSettings()
        {
            AppSetting.GetRef().SoftId = 508;
            AppSetting.GetRef().VERSION_STR = "2.1.0";
            AppSole.GetRef().License = "lic";

            JsCallModel model = JsCallHelper.GetjsCallModel("ifc", "src");

            Assert.Equal(("ifc", "src", TerminalScreen.GetHostName(), 508, "2.1.0", "lic"),
                (model.sIfcName, model.sInput, model.sComputerName, model.nSoftId, model.sClientVer, model.sLicense));
        }

        [Fact]
        public void HtmlSaveUtil_SavesNothingOffRalmevel()
        {
            HtmlSaveUtil.GetRef().nSoftId = 0;

            HtmlSaveUtil.GetRef().SaveReq(1, "tag", "http://x", new JArray("a"), "h");
            HtmlSaveUtil.GetRef().SaveResp(1, "tag", "html");

            // This passes only if the folder was also absent before the run.
            Assert.False(Directory.Exists(@"G:\data_html_save\"));
        }

        [Fact]
        public void AutoLicenseBuilder_RefusedGivesEmpty()
        {
            // The variable is set for the whole process, so it stays set after this fact. With the
            // request refused at the loopback address, Get is expected to return an empty string.
            Environment.SetEnvironmentVariable("AUTH_SERVER_IP", "127.0.0.1");

            Assert.Equal("", AutoLicenseBuilder.Get(501));
        }
    }
}
