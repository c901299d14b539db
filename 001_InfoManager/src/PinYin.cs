using System.Collections;
using System.Web;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace InfoManager
{
    public partial class PinYin
    {
        //1.汉字字符集
        public static Hashtable hashtable = PinYin.InitPinYin();

    }
}
