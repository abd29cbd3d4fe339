/*
 * Reads a named parameter from a JSON object whose entries carry a "type" tag and a "data" value,
 * and hands it back as an array or null.
 */
using bstcs.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DataCollect.Helper
{
    public class GWParser {

        /// <summary>
        /// Parameter names used as keys into that JSON object.
        /// </summary>
        public class ParamNameSpace
        {
            public const string Keywords = "Keywords";//搜索
            public const string Citys = "Citys"; //地图爬虫城市检索条件
            public const string Url = "Url"; //百度指数
            public const string sShowFieldList = "sShowFieldList"; //批量关键字检索

        }

        public static object GetRespParam(JObject jsnGWOut,string strParamName)
        {
            try
            {
                string sTag= jsnGWOut[strParamName]["type"].ToString();
               
                // Type "L" marks data already held as a list, and the as-cast yields null if it is
                // not actually an array.
                if (sTag == "L")
                {
                    return jsnGWOut[strParamName]["data"] as JArray;
                }

                // Any other type is treated as one value, turned into text and wrapped in a
                // one-element array.
                string sData = jsnGWOut[strParamName]["data"].ToString();

                List<string> lstData = ListEx.GetList<string>(new string[] { sData });

                return JsonExtensions_Convert.ToJArray(lstData);

            }
            catch (Exception)
            {
                // Missing keys or any conversion error give null instead of an exception.
                return null;
            }

           
        }
    }
}
