/*
 * Stores, fetches and updates mess rows through a LINQ to SQL data context, and renders one page
 * of a reader's rows as an HTML table. Every query filters on the reader column together with
 * messId, tag or reportId. Each write calls SubmitChanges at once, so no later call is needed to
 * save it. selectRecord reads a page of rows, cuts each title to a width with chop, encodes the
 * text and builds table markup whose ids and handlers match client-side script functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dataLinq;
using System.Text;
using System.Net;

namespace dataAcess
{
    public class dalMess
    {
        /// <summary>
        /// One context per dalMess instance that every method shares, so entities it returns stay
        /// tracked and edits to them are saved by the next SubmitChanges on this same instance.
        /// </summary>
        private dataLinq.dbLinqDataContext objDataContext = new dataLinq.dbLinqDataContext();
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="localTable"></param>
        public void insertRecord(dataLinq.mess localTable)
        {
            objDataContext.mess.InsertOnSubmit(localTable);
            // The row is written at once, and a database failure propagates to the caller.
            objDataContext.SubmitChanges();
        }

        public void deleteRecord(int reader, int messId)
        {
            // Matching on reader as well as messId removes only the copy held by that reader; when
            // nothing matches, the delete does nothing.
            var single = objDataContext.mess.Where(p => p.messId == messId&&p.reader==reader);
            objDataContext.mess.DeleteAllOnSubmit(single);
            objDataContext.SubmitChanges();
        }

        public dataLinq.mess selectRecordSingeById(int employeeId, int messId)
        {
            try
            {
                // Single throws when zero or several rows match, and the catch turns either case
                // into null.
                return objDataContext.mess.Where(p => p.messId == messId && p.reader==employeeId).Single();
	 
            }
            catch { return null;
            }

        }

        public void updateRecord(int reader, int messId,string tagName)
        {
            // Single throws when no row matches this reader, and the caller gets that failure.
            var singe = objDataContext.mess.Where(p => p.reader == reader && p.messId == messId).Single();
            singe.tag = tagName;
            objDataContext.SubmitChanges();
        }
        public void updateRecord(int reader, int messId, int isNew)
        {
            // Same lookup as the tag overload: no match or several matches throws out of this
            // method.
            var singe = objDataContext.mess.Where(p => p.reader == reader && p.messId == messId).Single();
            singe.isNew = isNew;
            objDataContext.SubmitChanges();
        }
        /// <summary>
        /// 截取指定长度的汉字字符串
        /// </summary>
        /// <param name="orignalString">原始的汉字字符串</param>
        /// <param name="length">要截取的长度</param>
        /// <param name="chopedString">后缀字串</param>
        /// <returns>截取后的字符串</returns>
        public string chop(string orignalString, int length, string chopedString)
        {
            // Null and empty input come back unchanged, so callers may pass a missing title.
            if (orignalString == null || orignalString.Length == 0)
            {
                return orignalString;
            }

            orignalString = orignalString.Replace(" ", " ");
            // This compares characters, not width: a string shorter than length is returned whole
            // even if its wide characters would count double.
            if (orignalString.Length < length)
            {
                return orignalString;
            }

            StringBuilder result = new StringBuilder(length);
            // Width is measured in half-width units, so a budget of length wide characters becomes
            // 2 * length units.
            length *= 2; //半角变全角
            int currentLength = 0; //循环的次数
            int maximum = orignalString.Length; //字符串的长度
            int handled = 0; //真正的字符串的长度
            char[] somechar = orignalString.ToCharArray();
            // The budget is checked before each character, so the last character taken may
            // overshoot it: chop("ab中文cd", 2, "...") has a width of 4, takes a (1), b (2), 中 (4),
            // then stops and returns "ab中...".
            for (; currentLength < length && handled < maximum; ++handled)
            {
                char onechar = somechar[handled];
                // Code points below 255 count as one unit; every other character counts as two.
                if (onechar < 255)
                {
                    ++currentLength;
                }
                else
                {
                    currentLength += 2;
                }

                result.Append(onechar);
            }

            // The suffix is added only when characters were dropped; with length 0 no character is
            // taken and only the suffix is returned.
            if (handled < maximum)
            {
                result.Append(chopedString);
            }

            return result.ToString();
        }
        /// <summary>
        /// Returns one page of a reader's messages as an HTML table, newest first, or null if any
        /// step fails. tag "-1" selects all the reader's messages; any other value keeps only rows
        /// with that tag. pag is zero-based: pag 2 with pagSize 10 skips 20 rows and shows rows 21
        /// to 30. len is the title width passed to chop.
        /// </summary>
        public string selectRecord(int employeeId , int pag , int pagSize ,string tag ,int len)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(@"<table border=0 width=100% cellpadding=0 cellspacing=0 bgcolor=#dddddd id='tb1'>");
                switch (tag)
                {
                    case "-1":
                        var qry = objDataContext.mess.Where(p => p.reader == employeeId).OrderByDescending(p=>p.tdate)
                            .Select(p => new { p.messId  ,p.title, p.senderName, p.isNew, p.reportId, p.tdate, p.hasReply, p.hasFile })
                            .Skip(pagSize * (pag)).Take(pagSize);
                     
                    // The query runs here, inside the try, so database errors during enumeration
                    // also end in the null return.
                    foreach (var single in qry)
                        {
                          
                            sb.Append(@"<tr onmouseover='itemOn(this)' onmouseout='itemOff(this)' ><td class='itm' id='i_" + single.messId + @"' width=8 >&nbsp;</td>");

                             // The checkbox id, value and ck call all carry messId so the client
                             // script can tell which row was clicked.
                             sb.Append(@"<td style='height:20px;width:12px;text-align:left' ><input type=checkbox id='ck_s"+single.messId+"' name='ck_s' value="+single.messId+" onclick='"+"ck("+single.messId+")' " +"></td>");
                             sb.Append(@"<td style='height:20px;width:100px;text-align:center'>" +WebUtility.HtmlEncode(single.senderName)+ @"</td>");
                             // isNew and hasFile values are written into class names such as newm
                             // plus the value, leaving the icon choice to the page's styles.
                             sb.Append(@"<td style='height:20px;width:40px;text-align:center'><span class='newm" + single.isNew + @"'>&nbsp;</span></td>");
                             // The title is chopped before encoding, so the width count and the
                             // ... suffix apply to the raw text, and entity characters never count
                             // toward len.
                             sb.Append(@"<td style=' cursor:pointer;width:inherit;' onclick='parent.showMess(" + single.messId + @")' class='t_" + single.isNew + "' >" +WebUtility.HtmlEncode(chop(single.title,len,"..."))+ @"</td>");
                             sb.Append(@"<td width=40><span class='hasFile" + single.hasFile + @"'>&nbsp;</span></td>");

                             // Hour and minute are written without zero padding, for example 9时5分.
                             sb.Append(@"<td width=160 align=left >" + single.tdate.ToShortDateString() + @"&nbsp; " + single.tdate.Hour + @"时" + single.tdate.Minute + @"分</td></tr>");

                             sb.Append(@"<tr><td colspan=7 style='background:#E6E7E8;height:1px;font-size:1px'> </td></tr>"); 
                        }
                        // The select-all footer and the closing tag are appended even when the
                        // page has no rows.
                        sb.Append(@"<tr><td colspan=7 align=left style='padding-left:10px;padding-top:5px;'><a href='javascript:;' onclick='checkall()' >全选</a>&nbsp;&nbsp;<a href='javascript:;' onclick='checkno()' >全不选</a></td></tr>");
                        sb.Append(@"</table>");
                        return sb.ToString();

                    default:
                        // Same paging and markup as the "-1" branch with the tag filter added;
                        // only some cell sizing attributes differ.
                        var qry1 = objDataContext.mess.Where(p => p.reader == employeeId && p.tag == tag).OrderByDescending(p => p.tdate)
                            .Select(p => new { p.messId, p.title, p.senderName, p.isNew, p.reportId, p.tdate, p.hasReply, p.hasFile })
                           .Skip(pagSize * (pag)).Take(pagSize);

                        foreach (var single in qry1)
                        {
                            sb.Append(@"<tr onmouseover='itemOn(this)' onmouseout='itemOff(this)' ><td class='itm' id='i_" + single.messId + @"' width=8 >&nbsp;</td>");

                            sb.Append(@"<td height=20 width=12 align=left><input type=checkbox id='ck_s" + single.messId + "' name='ck_s' value=" + single.messId + " onclick='" + "ck(" + single.messId + ")' " + "></td>");

                            sb.Append(@"<td width=100 align=center >" + WebUtility.HtmlEncode(single.senderName) + @"</td>");
                            sb.Append(@"<td width=40><span class='newm" + single.isNew + @"'>&nbsp;</span></td>");
                            sb.Append(@"<td style=' cursor:pointer;' onclick='parent.showMess(" + single.messId + @")' class='t_" + single.isNew + "' >" + WebUtility.HtmlEncode(chop(single.title, len, "...")) + @"</td>");
                            sb.Append(@"<td width=40><span class='hasFile" + single.hasFile + @"'>&nbsp;</span></td>");

                            sb.Append(@"<td width=160 align=left >" + single.tdate.ToShortDateString() + @"&nbsp; " + single.tdate.Hour + @"时" + single.tdate.Minute + @"分</td></tr>");

                            sb.Append(@"<tr><td colspan=7 style='background:#E6E7E8;height:1px;font-size:1px'> </td></tr>");
                        }

                        sb.Append(@"<tr><td colspan=7 align=left style='padding-left:10px;padding-top:5px;'><a href='javascript:;' onclick='checkall()' >全选</a>&nbsp;&nbsp;<a href='javascript:;' onclick='checkno()' >全不选</a></td></tr>");
                        sb.Append(@"</table>");
                        return sb.ToString(); 
                }
            }
            catch { return null; }
        }

        public List<dataLinq.mess> selectRelationRecord(int employeeId, int reportDetailsId)
        {
            try
            {
                // Messages for this reader linked to one report, newest first; no match gives an
                // empty list, while a failure gives null.
                return objDataContext.mess.Where(p => p.reader == employeeId && p.reportId == reportDetailsId).OrderByDescending(p=>p.tdate).ToList();
            }
            catch
            {
                return null;
            }


        }
    }
}
