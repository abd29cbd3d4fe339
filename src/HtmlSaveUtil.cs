/*
 * Archives raw HTTP requests and responses as text files, but only when the environment check
 * passes. A single instance from GetRef carries the soft id, which picks the app folder from dct.
 * SaveReq and SaveResp build a path from a fixed root, the app folder, the tag class, the current
 * date and a timestamped file name. They then create the directory and append the content. nSoftId
 * must be set to a mapped key before either save runs, or the save throws.
 */
using bstcs.Util;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

namespace DataCollect.Helper
{
    public class HtmlSaveUtil
    {
        /// <summary>
        /// Defaults to 0, which has no entry in dct, so saving throws until a mapped id is
        /// assigned.
        /// </summary>
        public int nSoftId { get; set; } = 0;

        /// <summary>
        /// The lock guards creation so that concurrent first calls share one instance.
        /// </summary>
        public static HtmlSaveUtil GetRef()
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new HtmlSaveUtil();
                }

            }

            return _instance;
        }

        static HtmlSaveUtil _instance = null;
        static object _lock = new object();
        protected HtmlSaveUtil()
        {

        }

        /// <summary>
        /// Maps each soft id to the folder name that its saved files go under.
        /// </summary>
        public Dictionary<int, string> dct = new Dictionary<int, string>()
        {
            { 1,"001_MapApp"},
            { 21,"021_BaiduQXApp"},
            { 23,"023_BaiduIndexApp"},
            { 501,"501_ShopCommentApp"},
            { 502,"502_ShopLinkApp"},
            { 503,"503_ShopSkuApp"},
            { 505,"505_1688LinkApp"},
            { 506,"506_1688SkuApp"},
            { 508,"508_JdLinkApp"},
            { 509,"509_JdSkuApp"},
            { 510,"510_TbShopApp"},
            { 521,"521_PddLinkApp"},
            { 540,"540_JdPinlunApp"},
            { 542,"542_PddPinlunApp"},
            { 802,"802_ExcelCmpApp"}
        };

        public void SaveReq(int nReqId,string strTagClass,
           string strBaseUrl, JArray jarrParams, string strHeaders)
        {
            // Returns silently when the environment check fails, before the soft id is checked at
            // all.
            if (IsCanSave().IsFalse())
            {
                return;
            }

            if(dct.ContainsKey(nSoftId).IsFalse())
            {
                throw new ThrowFieldObject("在HtmlSourceSaveUtil中没有配置源码保存目录!");
            }

            string sMainName = dct[nSoftId];
            

            string strFileTime = DateTimeEx.GetFileTime();

            // Request and response files for one id differ only in the "req" or "resp" part, for
            // example ..._req_7.txt and ..._resp_7.txt.
            string strFileName = $"{strFileTime}_req_{nReqId}.txt";

            string sSaveDir = @"G:\data_html_save\";

            string strFilePath = Path.Combine(sSaveDir, sMainName,strTagClass, DateTimeEx.GetCurDate(), strFileName);

            string strDir = FileSystemEx.GetOnlyPath(strFilePath);

            DiskObject.MakeDir(strDir);

            // The file opens in append mode, so a second save with the same timestamp and id adds
            // to the existing file instead of overwriting it.
            using (StreamWriter outputFile = new StreamWriter(strFilePath, true))
            {
                outputFile.Write($"nReqId={nReqId} \r\n\r\n");
                outputFile.Write("strBaseUrl=" + strBaseUrl + " \r\n\r\n");

                outputFile.Write("strHeaders=" + strHeaders + " \r\n\r\n");
                outputFile.Write("jarrParams=" + jarrParams.FormatJson() + " \r\n\r\n");
            }

        }

        public void SaveResp(int nReqId, string strTagClass,
            string strHtml)
        {
            if (IsCanSave().IsFalse())
            {
                return;
            }

            if (dct.ContainsKey(nSoftId).IsFalse())
            {
                throw new ThrowFieldObject("在HtmlSourceSaveUtil中没有配置源码保存目录!");
            }

            string sMainName = dct[nSoftId];


            string strFileTime = DateTimeEx.GetFileTime();

            string strFileName = $"{strFileTime}_resp_{nReqId}.txt";

            string sSaveDir = @"G:\data_html_save\";

            string strFilePath = Path.Combine(sSaveDir, sMainName,strTagClass, DateTimeEx.GetCurDate(), strFileName);

            string strDir = FileSystemEx.GetOnlyPath(strFilePath);

            DiskObject.MakeDir(strDir);

            using (StreamWriter outputFile = new StreamWriter(strFilePath, true))
            {
                outputFile.Write( strHtml + " \r\n\r\n");
            }
        }


        /// <summary>
        /// Both save methods depend on this gate, so on machines it rejects nothing is written.
        /// </summary>
        static bool IsCanSave()
        {

            return EnvHelp.IsRalmevelCompute();

        }
    }
}
