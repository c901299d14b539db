using System;
using Lephone.Data.Definition;
using System.Data.SqlClient;

namespace GalviRo.Model
{
    /// <summary> 网站title _WebSites </summary>
    public class WebSites : IDbObject
    {
        /// <summary>编号   </summary>
        [DbKey(IsDbGenerate = false)]
        [Index(UNIQUE = true)]
        public Int64 Id;
        /// <summary>网站标题   </summary>
        [AllowNull()]
        public String Title;
        /// <summary>网站描述   </summary>
        [AllowNull()]
        public String Description;
        /// <summary>网站关键词   </summary>
        [AllowNull()]
        public String Keywords;
    }
}
