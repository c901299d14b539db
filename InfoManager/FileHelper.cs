/*
 * Writes text as GB2312 and creates the target folder first, so a path under a new folder needs no
 * setup.
 */
using System.IO;
using System.Text;

namespace InfoManager
{
    public static class FileHelper
    {
        /// <summary>
        /// 写文件（GB2312，与模版的读取编码相同），文件夹不存在时先创建
        /// </summary>
        public static void Write(string content, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content, Encoding.GetEncoding("gb2312"));
        }
    }
}
