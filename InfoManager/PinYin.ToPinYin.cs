/*
 * Builds a pinyin string by looking up each input character in the class's shared hashtable and
 * joining the entries found; the char overload wraps the string version.
 */
using System.Text;
using System.Collections;

namespace InfoManager
{
    public partial class PinYin
    {
        public static string ToPinYin(string hanzi)
        {
            StringBuilder builder = new StringBuilder();

            foreach (char han in hanzi)
            {
                // A missing key or a non-string value gives null here.
                string pinyin = hashtable[han.ToString()] as string;

                // Characters with no entry are dropped, so empty input or input with no entries
                // gives an empty string.
                if (pinyin != null)
                {
                    builder.Append(pinyin);
                }
            }

            return builder.ToString();
        }

        public static string ToPinYin(char hanzi)
        {
            return ToPinYin(hanzi.ToString());
        }
    }
}
