/*
 * Builds static HTML pages for book chapters from template files. UpdatePage loads every
 * StuOperPageConfig. For each config with IsSimpleId 1 and CateId 0, it reads that config's
 * template and writes pages for chapters whose BookId is at most 83 into a test folder. Chapters
 * with many sentences are split into pages with a pager that links them. ReplacePageTag turns each
 * page's text into per-character markup, adding PinYin.ToPinYin output for characters that
 * CompareInfo.isHanZi accepts. The template's {content} and {page} markers are replaced, so a
 * template lacking them gets no text or pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lephone.Data;
using System.IO;
using InfoManager;
using GalviRo.Model;

namespace GalviRo.Pages
{
    /// <summary>
    /// 生成页面
    /// </summary>
    public class CreatPage
    {
        /// <summary>
        /// 更新页面
        /// </summary>
        public void UpdatePage()
        {
            // Condition.Empty places no filter, so every config is loaded, newest Id first.
            List<StuOperPageConfig> pageList = DbEntry.From<StuOperPageConfig>().Where(Condition.Empty).OrderByDescending(s => s.Id).Select();
            // A failing config is remembered so the others are still generated, then thrown.
            Exception error = null;
            foreach (StuOperPageConfig item in pageList)
            {
                try
                {
                     // Configs that fail either test are skipped without any output.
                     if (item.IsSimpleId == 1 && item.CateId == 0)
                     {
                         //读取文件模版
                         string urlTemplete = Directory.GetCurrentDirectory() + "\\templete\\" + item.TempUrl;

                         FileInfo TempFile = new FileInfo(urlTemplete);

                         using (Stream sr = TempFile.OpenRead())
                         {
                             // The template is decoded as gb2312; a template saved in another
                             // encoding would not read correctly.
                             StreamReader str = new StreamReader(sr, System.Text.Encoding.GetEncoding("gb2312"));
                             //将模版文件加载到StringBuilder中
                             string temp = null;
                             StringBuilder tempCon = new StringBuilder();
                             // The null check comes after appending, so the final null read adds
                             // nothing but one extra newline at the end of the template text.
                             do
                             {
                                 temp = str.ReadLine();
                                 tempCon.Append(temp);
                                 tempCon.Append(Environment.NewLine);
                             }
                             while (temp != null);

                             // The chapter list is read again for every matching config.
                             List<StuBookChapter> chapterList = DbEntry.From<StuBookChapter>().Where(o => o.BookId <= 83).Select();
                             foreach (StuBookChapter chapter in chapterList)
                             {
                                 int chapterLength = chapter.ChapterContent.Length;
                                 string strChapter = chapter.ChapterContent;

                                 char expectRChar = '\r';
                                 char expectNChar = '\n';
                                 // A page holds 30 pieces split at the full stop '。'. A chapter
                                 // with 30 or fewer pieces gets a single file without a pager.
                                 int count = 30;

                                 string[] aryZi = chapter.ChapterContent.Split('。');
                                 if (aryZi.Length > count)
                                 {
                                     // Page count rounds up, e.g. 65 pieces give 2 full pages plus
                                     // 1 for the rest, so 3; a lone blank piece after the final full
                                     // stop makes no page of its own.
                                     int num = aryZi.Length/count;
                                     bool isAdd = aryZi.Length%count > 1 || (aryZi.Length%count == 1 && aryZi[aryZi.Length - 1].Trim() != "");
                                     if (isAdd)
                                     {
                                         num = num + 1;
                                     }
                                     // i counts pages from 0, while file names and links count
                                     // from 1.
                                     for (int i = 0; i < num ; i++)
                                     {
                                         string content = string.Empty;
                                         string Lastcontent = string.Empty;
                                         // Every page but the last takes exactly 30 pieces. The
                                         // last page runs to the end of the array, so it absorbs
                                         // any remainder. For example, 61 pieces ending in a blank
                                         // one give 2 pages, and the second covers pieces 30 to
                                         // 60.
                                         if (i != num - 1)
                                         {
                                             for (int j = i * count; j < (i + 1)*count; j++)
                                             {
                                                 // Blank pieces are dropped and each kept piece gets
                                                 // its '。' back, so text that did not end with '。'
                                                 // gains one at the end of its last page.
                                                 if (aryZi[j].Trim() != "")
                                                 {
                                                     content = content + aryZi[j] + '。';
                                                 }
                                             }
                                             Lastcontent = ReplacePageTag(content.Length, content, Lastcontent, expectRChar, expectNChar);
                                         }
                                         else
                                         {
                                             for (int k = i * count; k < aryZi.Length; k++)
                                             {
                                                 if (aryZi[k].Trim() != "")
                                                 {
                                                     content = content + aryZi[k] + '。';
                                                 }
                                             }
                                             Lastcontent = ReplacePageTag(content.Length, content, Lastcontent, expectRChar, expectNChar);
                                         }

                                         string TempPage = tempCon.ToString().Replace("{content}", Lastcontent);
                                         //生成页面标签
                                         StringBuilder PagLink = new StringBuilder();
                                         PagLink.Append("<div class=\"badoo\">");
                                         // For 0-based page i, "previous" links to file number i
                                         // and "next" to i+2, and the current number i+1 is a
                                         // plain span. For example, on i=1 of 3 pages, previous is
                                         // _1, current is 2 and next is _3.
                                         if (i == 0)
                                         {
                                             PagLink.Append("<span class=\"disabled\"> <  向前</span>");
                                         }
                                         else
                                         {
                                             // Link names come from replacing ".html" in TempUrl,
                                             // so "a.html" for chapter 7, page 2 becomes
                                             // "a7_2.html".
                                             PagLink.Append("<a href=\"" + item.TempUrl.Replace(".html", chapter.Id.ToString()+ "_"+i.ToString() + ".html") + "\"> <  向前</a>");
                                         }
                                         for (int j = 1; j <= num; j++)
                                         {
                                             if (j == i + 1)
                                             {
                                                 PagLink.Append("<span class=\"current\">" + j.ToString() + "</span>");
                                             }
                                             else
                                             {
                                                 PagLink.Append("<a href=\"" + item.TempUrl.Replace(".html", chapter.Id.ToString() + "_" + j.ToString() + ".html") + "\">" + j.ToString() + "</a>");
                                             }
                                         }
                                         if (i + 1 == num)
                                         {
                                             PagLink.Append("<span class=\"disabled\">向后  > </span></div>");
                                         }
                                         else
                                         {
                                             PagLink.Append("<a href=\"" + item.TempUrl.Replace(".html", chapter.Id.ToString() + "_" + (i + 2).ToString() + ".html") + "\">向后  > </a></div>");
                                         }

                                         // The file name uses the same chapter-id, underscore,
                                         // page-number scheme as the links, so the pager's targets
                                         // are these very files.
                                         FileHelper.Write(TempPage.Replace("{page}", PagLink.ToString()), (Directory.GetCurrentDirectory() + "\\test\\"+item.TempUrl).Replace(".html", chapter.Id.ToString() + "_" + (i + 1).ToString() + ".html"));
                                     }
                                 }
                                 else
                                 {
                                     // Unpaged chapters keep their stored text, blank pieces
                                     // included, and get no pager. They are named with the chapter
                                     // id alone, without an underscore.
                                     string Lastcontent = string.Empty;
                                     Lastcontent=ReplacePageTag(chapterLength, strChapter, Lastcontent, expectRChar, expectNChar);
                                     string TempPage = tempCon.ToString().Replace("{content}", Lastcontent);
                                     FileHelper.Write(TempPage.Replace("{page}", string.Empty), Directory.GetCurrentDirectory() + "\\test\\"+item.TempUrl.Replace(".html",chapter.Id.ToString()+ ".html"));
                                 }
                             }
                         }
                     }
                }
                catch (Exception es)
                { error = es; }
            }
            // Each catch overwrites error, so only the last failure is thrown, and only after all
            // later configs have been processed.
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>
        /// 分页标签替换
        /// </summary>
        private static string ReplacePageTag(int WordsLength, string WordsContent, string LastContent, char expectRChar, char expectNChar)
        {
            // Builds the markup one character at a time onto LastContent; callers pass it empty,
            // so the result holds only this text.
            for (int i = 0; i < WordsLength; i++)
            {
                string strValue = WordsContent.Substring(i, 1);
                if (strValue != "" && CompareInfo.isHanZi(char.Parse(strValue)))
                {
                    LastContent = LastContent + "<A class=fontbox >" + strValue + "<SPAN>" +
                                  PinYin.ToPinYin(strValue) + "</SPAN></A>";
                }
                else if (char.Parse(strValue) == expectRChar || char.Parse(strValue) == expectNChar)
                {
                    // This test must come before the blank test, because '\r' and '\n' also trim
                    // to empty. A "\r\n" pair yields two breaks.
                    LastContent = LastContent + "</br>";
                }
                    //空值
                else if (strValue.Trim() == "")
                {
                    // Any other whitespace, such as a space, becomes three non-breaking spaces.
                    LastContent = LastContent + "&nbsp;&nbsp;&nbsp;";
                }
                else
                {
                    // Characters rejected by isHanZi that are not whitespace still get an anchor,
                    // with &nbsp; in place of pinyin, so each visible character keeps one box.
                    LastContent = LastContent + "<A class=fontbox >" + strValue + "<SPAN>&nbsp;</SPAN></A>";
                }
            }
            return LastContent;
        }
    }
}
