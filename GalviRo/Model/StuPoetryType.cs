/*
 * Holds one type name as a DbObjectModel entity in the SqlServer2008 context. Its setter reports
 * TypeName through m_ColumnUpdated only when the text actually changes.
 */
using System;
using Lephone.Data.Definition;

namespace GalviRo.Model
{
    /// <summary> 诗文类型 _StuPoetryType </summary>
    [DbContext("SqlServer2008")]
    public class StuPoetryType : DbObjectModel<StuPoetryType>
    {
        /// <summary>类型名称   </summary>		
        private String _TypeName;
        /// <summary>类型名称   </summary>		
        [AllowNull()]
        [Length(500)]
        public String TypeName
        {
            get { return this._TypeName; }
            set
            {
                if (value != _TypeName)
                {
                    this._TypeName = value;
                    this.m_ColumnUpdated("TypeName");
                }
            }
        }

        public StuPoetryType()
        {
            this.m_InitUpdateColumns();
        }
    }
}
