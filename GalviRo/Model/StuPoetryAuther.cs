/*
 * Holds one author record as a DbObjectModel entity in the SqlServer2008 context: Caodai, the
 * author name and text about representative works. Each setter writes its field and calls
 * m_ColumnUpdated with its own column name only when the new string differs by content. The
 * constructor prepares column tracking with m_InitUpdateColumns.
 */
using System;
using Lephone.Data.Definition;

namespace GalviRo.Model
{
    /// <summary> 创作作者-(分别是:诗词,词句等等) _StuPoetryAuther </summary>
    [DbContext("SqlServer2008")]
    public class StuPoetryAuther : DbObjectModel<StuPoetryAuther>
    {
        /// <summary>体裁   </summary>		
        private String _Caodai;
        /// <summary>作家名称 作者  </summary>		
        private String _Auther;
        /// <summary>代表作简介   </summary>		
        private String _AutherContent;
        /// <summary>体裁   </summary>		
        [AllowNull()]
        [Length(500)]
        public String Caodai
        {
            get { return this._Caodai; }
            set
            {
                // An equal string, including null over null, is ignored, so reassigning the loaded
                // value reports no change.
                if (value != _Caodai)
                {
                    this._Caodai = value;
                    this.m_ColumnUpdated("Caodai");
                }
            }
        }
        /// <summary>作家名称 作者  </summary>		
        [AllowNull()]
        [Length(500)]
        public String Auther
        {
            get { return this._Auther; }
            set
            {
                if (value != _Auther)
                {
                    this._Auther = value;
                    this.m_ColumnUpdated("Auther");
                }
            }
        }
        /// <summary>代表作简介   </summary>		
        [AllowNull()]
        public String AutherContent
        {
            // AutherContent has no Length attribute, unlike Caodai and Auther, which are both
            // limited to 500.
            get { return this._AutherContent; }
            set
            {
                if (value != _AutherContent)
                {
                    this._AutherContent = value;
                    this.m_ColumnUpdated("AutherContent");
                }
            }
        }

        /// <summary>
        /// Runs before any setter can report a column.
        /// </summary>
        public StuPoetryAuther()
        {
            this.m_InitUpdateColumns();
        }
    }
}
