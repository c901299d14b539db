/*
 * Maps an English text entry onto DbObjectModel: a nullable Cid, a title and its body. Its setters
 * report the column name to m_ColumnUpdated only when the value changes, and its constructor calls
 * m_InitUpdateColumns first.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuEnglish : DbObjectModel<StuEnglish>
    {
        private long? _Cid;

        public long? Cid
        {
            get { return _Cid; }
            set
            {
                if (value != _Cid)
                {
                    _Cid = value;
                    m_ColumnUpdated("Cid");
                }
            }
        }

        private string _Title;

        [AllowNull]
        [Length(500)]
        public string Title
        {
            get { return _Title; }
            set
            {
                if (value != _Title)
                {
                    _Title = value;
                    m_ColumnUpdated("Title");
                }
            }
        }

        private string _EContent;

        /// <summary>
        /// Unlike Title, which carries Length 500, this column has no Length attribute, so the
        /// shown code sets no size bound for the body.
        /// </summary>
        [AllowNull]
        public string EContent
        {
            get { return _EContent; }
            set
            {
                if (value != _EContent)
                {
                    _EContent = value;
                    m_ColumnUpdated("EContent");
                }
            }
        }

        public StuEnglish()
        {
            m_InitUpdateColumns();
        }
    }
}
