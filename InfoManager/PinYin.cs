/*
 * Builds a static table, once, when the class is first used, mapping each Chinese character (as a
 * one-character string) to its pinyin, from an embedded UTF-8 resource.
 */
using System.Collections;
using System.IO;
using System.Text;
using System.Web;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace InfoManager
{
    public partial class PinYin
    {
        //汉字字符集
        public static Hashtable hashtable = PinYin.InitPinYin();

        /// <summary>
        /// 读取汉字拼音表：每行一个拼音，空格后是读这个音的汉字
        /// </summary>
        private static Hashtable InitPinYin()
        {
            Hashtable table = new Hashtable();
            using (StreamReader reader = new StreamReader(typeof(PinYin).Assembly.GetManifestResourceStream("InfoManager.PinYin.txt"), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ');
                    // Each line needs a space, or parts[1] throws; characters after a second space
                    // are ignored.
                    foreach (char han in parts[1])
                    {
                        // A character listed under several readings keeps the last line's pinyin,
                        // because the indexer overwrites.
                        table[han.ToString()] = parts[0];
                    }
                }
            }
            return table;
        }

    }
}
