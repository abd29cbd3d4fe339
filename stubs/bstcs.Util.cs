// Stand-in for the maker's library bstcs (namespace bstcs.Util), which no registry serves:
// only the members that src/ calls, each doing the real work its name says.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace bstcs.Util
{
    public class BigParam
    {
        Dictionary<string, string> dctParam = new Dictionary<string, string>();

        public string this[string strKey]
        {
            set { dctParam[strKey] = value; }
        }

        public string to_post_data()
        {
            return string.Join("&", dctParam.Select(x => x.Key + "=" + Uri.EscapeDataString(x.Value)));
        }
    }

    public class SignBuilder
    {
        public static string GetSignature()
        {
            string strTime = Convert.ToString(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(strTime))).ToLower();
        }
    }

    public class JsonHelper
    {
        public static Dictionary<string, object> StrToDict(string strJson)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(strJson);
        }
    }

    public class Base64Ex
    {
        public static string Decode(string strSrc, bool bUtf8)
        {
            byte[] arrBytes = Convert.FromBase64String(strSrc);
            return (bUtf8 ? Encoding.UTF8 : Encoding.Default).GetString(arrBytes);
        }
    }

    public class DebugInfo
    {
        public static void TracePrint(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }

    public class ListEx
    {
        public static List<T> GetList<T>(T[] arrItem)
        {
            return new List<T>(arrItem);
        }
    }

    public static class JsonExtensions_Convert
    {
        public static JArray ToJArray(List<string> lstItem)
        {
            return JArray.FromObject(lstItem);
        }

        public static string FormatJson(this JArray jarrSrc)
        {
            return jarrSrc.ToString(Formatting.Indented);
        }
    }

    public static class BoolEx
    {
        public static bool IsFalse(this bool bValue)
        {
            return !bValue;
        }
    }

    public class ThrowFieldObject : Exception
    {
        public ThrowFieldObject(string strMsg) : base(strMsg)
        {
        }
    }

    public class DateTimeEx
    {
        public static string GetFileTime()
        {
            return DateTime.Now.ToString("HH-mm-ss-fff");
        }

        public static string GetCurDate()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }
    }

    public class FileSystemEx
    {
        public static string GetOnlyPath(string strPath)
        {
            return Path.GetDirectoryName(strPath);
        }
    }

    public class DiskObject
    {
        public static void MakeDir(string strDir)
        {
            Directory.CreateDirectory(strDir);
        }
    }

    public class EnvHelp
    {
        public static bool IsRalmevelCompute()
        {
            return string.Equals(TerminalScreen.GetHostName(), "Ralmevel", StringComparison.OrdinalIgnoreCase);
        }
    }

    public class TerminalScreen
    {
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }
    }
}
