/*
 * Flags a review text as negative when it contains any of a fixed set of Chinese complaint
 * keywords.
 */
using bstcs.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataCollect.Helper
{
    public class CommentFilterHelp
    {
        public static bool IsBadComment(string strComment)
        {
            List<string> lstKwd = new List<string>() { "辣鸡", "不好", "坏的", "真的服了", "后悔", "缺", "不建议", "质量一般", "假货", "不检查", "要退货", "垃圾", "骗", "不是特别好", "退货", "太慢", "差评", "无语" ,"失望","谴责"};
            foreach(var strKwd in lstKwd)
            {
                // This is a plain substring match, so a keyword inside a longer phrase also
                // counts, and a null comment throws here.
                if(strComment.Contains(strKwd))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
