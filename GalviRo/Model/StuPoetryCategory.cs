/*
 * Holds one category as a DbObjectModel entity in the SqlServer2008 context: a name, a nullable
 * parent value Fid, and a Url string. Setters change the field and call m_ColumnUpdated only when
 * the value differs. The constructor runs m_InitUpdateColumns first.
 */
using System;
using Lephone.Data.Definition;

namespace GalviRo.Model
{
    /// <summary> 分类创作 _StuPoetryCategory </summary>
    [DbContext("SqlServer2008")]
    public class StuPoetryCategory : DbObjectModel<StuPoetryCategory>
    {
        /// <summary>分类名称   </summary>		
        private String _CategoryName;
        /// <summary>父级类型   </summary>		
        private Nullable<Int64> _Fid;
        /// <summary>分析   </summary>		
        private String _Url;
        /// <summary>分类名称   </summary>		
        [AllowNull()]
        [Length(500)]
        public String CategoryName
        {
            get { return this._CategoryName; }
            set
            {
                if (value != _CategoryName)
                {
                    this._CategoryName = value;
                    this.m_ColumnUpdated("CategoryName");
                }
            }
        }
        /// <summary>父级类型   </summary>		
        public Nullable<Int64> Fid
        {
            // Fid is a nullable Int64, so a category may have no parent value. The shown code does
            // not check that Fid names an existing category.
            get { return this._Fid; }
            set
            {
                // Lifted comparison: setting null over null reports nothing, while null to a
                // number reports Fid.
                if (value != _Fid)
                {
                    this._Fid = value;
                    this.m_ColumnUpdated("Fid");
                }
            }
        }
        /// <summary>分析   </summary>		
        [AllowNull()]
        public String Url
        {
            // Url allows null and has no Length attribute, unlike CategoryName.
            get { return this._Url; }
            set
            {
                if (value != _Url)
                {
                    this._Url = value;
                    this.m_ColumnUpdated("Url");
                }
            }
        }

        public StuPoetryCategory()
        {
            this.m_InitUpdateColumns();
        }
    }
}
