/*
 * Regenerates every page through CreatPage, then sends to an FTP server the pages named by each
 * queued history row. A row is paired with the configs whose CateId and IsSimpleId equal its own,
 * and file names come from the config's TempUrl and the row's DataId. A row is deleted only after
 * its uploads, so rows whose upload fails stay queued.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using Lephone.Data;
using GalviRo.Model;

namespace GalviRo.Pages
{
    /// <summary>
    /// 生成页面并上传待更新的页面
    /// </summary>
    public class FTPHelper
    {
        private string ftpServerIP;
        private string ftpUserID;
        private string ftpPassword;

        public FTPHelper(string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            this.ftpServerIP = ftpServerIP;
            this.ftpUserID = ftpUserID;
            this.ftpPassword = ftpPassword;
        }

        /// <summary>
        /// 生成所有页面，再上传操作历史中每一行的页面，上传完的行删除
        /// </summary>
        public void UpdatePage()
        {
            new CreatPage().UpdatePage();

            List<StuOperPageConfig> configList = DbEntry.From<StuOperPageConfig>().Where(Condition.Empty).Select();
            List<StuOperPageHistory> historyList = DbEntry.From<StuOperPageHistory>().Where(Condition.Empty).Select();
            foreach (StuOperPageHistory history in historyList)
            {
                foreach (StuOperPageConfig config in configList)
                {
                    if (config.CateId == history.CateId && config.IsSimpleId == history.IsSimple)
                    {
                        // CreatPage names a one-page chapter by its id, and each page of a longer
                        // one by its id, an underscore and the one-based page number.
                        Upload(config.TempUrl.Replace(".html", history.DataId + ".html"));
                        // For TempUrl chapter.html and DataId 5 this sends chapter5_1.html,
                        // chapter5_2.html and so on, stopping at the first number with no file.
                        for (int n = 1; Upload(config.TempUrl.Replace(".html", history.DataId + "_" + n + ".html")); n++)
                        {
                        }
                    }
                }
                // A row that matches no config is deleted with nothing sent. An upload that throws
                // leaves this row and every later row, while earlier rows are already gone.
                history.Delete();
            }
        }

        /// <summary>
        /// 上传 test 文件夹中的一个页面；页面不存在时返回 false
        /// </summary>
        private bool Upload(string fileName)
        {
            string path = Directory.GetCurrentDirectory() + "\\test\\" + fileName;
            if (!File.Exists(path))
            {
                return false;
            }
            // ftpServerIP may carry a port as host:port. The file goes to the login folder under
            // its bare name.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + ftpServerIP + "/" + fileName);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            byte[] content = File.ReadAllBytes(path);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }
            // Reading the response ends the transfer. A refused connection raises WebException
            // here or at GetRequestStream.
            request.GetResponse().Close();
            return true;
        }
    }
}
