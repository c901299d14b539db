namespace InfoManager
{
    public static class CompareInfo
    {
        /// <summary>
        /// 是否汉字（CJK 统一汉字 U+4E00 到 U+9FA5）
        /// </summary>
        public static bool isHanZi(char zi)
        {
            return zi >= '\u4e00' && zi <= '\u9fa5';
        }
    }
}
