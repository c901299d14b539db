/*
 * Holds one poetry record as a DbObjectModel entity tied to the SqlServer2008 context. It stores
 * the title, the author's name and a nullable numeric author id, notes, translation, analysis,
 * category and type text, and the body. Every property follows one pattern. The getter returns the
 * private field. The setter stores a new value and passes the column name to m_ColumnUpdated only
 * when that value differs from the current one. The constructor calls m_InitUpdateColumns before
 * any setter can run on the instance.
 */
using System;
using Lephone.Data.Definition;

namespace GalviRo.Model
{
    /// <summary> 诗文 _StuPoetry </summary>
    [DbContext("SqlServer2008")]
    public class StuPoetry : DbObjectModel<StuPoetry>
    {
        /// <summary>诗文名称 标题 </summary>		
        private String _PoetryName;
        /// <summary>作者名称 名称 </summary>		
        private String _Author;
        /// <summary>作者ID   </summary>		
        private Nullable<Int64> _AuthorId;
        /// <summary>诗文注释名称   </summary>		
        private String _Note;
        /// <summary>诗文译文   </summary>		
        private String _Translation;
        /// <summary>分析鉴赏   </summary>		
        private String _Analyze;
        /// <summary>分类创作 分类名称 </summary>		
        private String _CateId;
        /// <summary>类型名称   </summary>		
        private String _TypeId;
        /// <summary>作品内容   </summary>		
        private String _PContent;
        /// <summary>诗文名称 标题 </summary>		
        [AllowNull()]
        [Length(500)]
        public String PoetryName
        {
            get { return this._PoetryName; }
            set
            {
                // String != compares content, so assigning equal text, or null over null, changes
                // nothing and reports nothing.
                if (value != _PoetryName)
                {
                    this._PoetryName = value;
                    // The quoted name must be kept equal to the property name by hand, since
                    // nothing ties the two together if one is renamed.
                    this.m_ColumnUpdated("PoetryName");
                }
            }
        }
        /// <summary>作者名称 名称 </summary>		
        [AllowNull()]
        [Length(500)]
        public String Author
        {
            get { return this._Author; }
            set
            {
                if (value != _Author)
                {
                    this._Author = value;
                    this.m_ColumnUpdated("Author");
                }
            }
        }
        /// <summary>作者ID   </summary>		
        public Nullable<Int64> AuthorId
        {
            get { return this._AuthorId; }
            set
            {
                // The nullable comparison is lifted: null over null is no change, while null to 5
                // or 5 to null counts as a change and is reported as AuthorId.
                if (value != _AuthorId)
                {
                    this._AuthorId = value;
                    this.m_ColumnUpdated("AuthorId");
                }
            }
        }
        /// <summary>诗文注释名称   </summary>		
        [AllowNull()]
        public String Note
        {
            get { return this._Note; }
            set
            {
                if (value != _Note)
                {
                    this._Note = value;
                    this.m_ColumnUpdated("Note");
                }
            }
        }
        /// <summary>诗文译文   </summary>		
        [AllowNull()]
        public String Translation
        {
            get { return this._Translation; }
            set
            {
                if (value != _Translation)
                {
                    this._Translation = value;
                    this.m_ColumnUpdated("Translation");
                }
            }
        }
        /// <summary>分析鉴赏   </summary>		
        [AllowNull()]
        public String Analyze
        {
            get { return this._Analyze; }
            set
            {
                if (value != _Analyze)
                {
                    this._Analyze = value;
                    this.m_ColumnUpdated("Analyze");
                }
            }
        }
        /// <summary>分类创作 分类名称 </summary>		
        [AllowNull()]
        [Length(500)]
        public String CateId
        {
            // CateId holds free text limited by Length(500), not a number, so it is not typed like
            // the numeric AuthorId.
            get { return this._CateId; }
            set
            {
                if (value != _CateId)
                {
                    this._CateId = value;
                    this.m_ColumnUpdated("CateId");
                }
            }
        }
        /// <summary>类型名称   </summary>		
        [AllowNull()]
        [Length(500)]
        public String TypeId
        {
            // TypeId is text as well, with the same 500 length attribute as CateId.
            get { return this._TypeId; }
            set
            {
                if (value != _TypeId)
                {
                    this._TypeId = value;
                    this.m_ColumnUpdated("TypeId");
                }
            }
        }
        /// <summary>作品内容   </summary>		
        public String PContent
        {
            // PContent carries neither AllowNull nor Length, unlike every other text property of
            // this model.
            get { return this._PContent; }
            set
            {
                if (value != _PContent)
                {
                    this._PContent = value;
                    this.m_ColumnUpdated("PContent");
                }
            }
        }

        /// <summary>
        /// Setup runs here so that it comes before any setter call on this instance.
        /// </summary>
        public StuPoetry()
        {
            this.m_InitUpdateColumns();
        }
    }
}
