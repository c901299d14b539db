/*
 * Maps one chapter record onto the Lephone data layer by subclassing DbObjectModel: a nullable
 * book reference, a name and the body text. Every setter writes its field and passes the column
 * name to m_ColumnUpdated only when the new value differs. The constructor calls
 * m_InitUpdateColumns before any property is touched.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuBookChapter : DbObjectModel<StuBookChapter>
    {
        private long? _BookId;

        public long? BookId
        {
            get { return _BookId; }
            set
            {
                // Lifted comparison on long?: writing null over null is a no-op, while null to 7
                // or 7 to 8 reports the column.
                if (value != _BookId)
                {
                    _BookId = value;
                    m_ColumnUpdated("BookId");
                }
            }
        }

        private string _ChapterName;

        [AllowNull]
        [Length(500)]
        public string ChapterName
        {
            get { return _ChapterName; }
            set
            {
                if (value != _ChapterName)
                {
                    _ChapterName = value;
                    m_ColumnUpdated("ChapterName");
                }
            }
        }

        private string _ChapterContent;

        [AllowNull]
        public string ChapterContent
        {
            get { return _ChapterContent; }
            set
            {
                if (value != _ChapterContent)
                {
                    _ChapterContent = value;
                    m_ColumnUpdated("ChapterContent");
                }
            }
        }

        public StuBookChapter()
        {
            m_InitUpdateColumns();
        }
    }
}
