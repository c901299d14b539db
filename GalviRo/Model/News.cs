/*
 * Maps a record with two nullable long columns, CateId and IsSimple, whose setters pass the column
 * name to m_ColumnUpdated only when the new value differs, so setting an equal value marks
 * nothing.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    /// <summary>
    /// News record; "生成所有页面" queues a history row for each one with its CateId and IsSimple.
    /// </summary>
    [DbContext("SqlServer2008")]
    public class News : DbObjectModel<News>
    {
        private long? _CateId;

        public long? CateId
        {
            get { return _CateId; }
            set
            {
                if (value != _CateId)
                {
                    _CateId = value;
                    m_ColumnUpdated("CateId");
                }
            }
        }

        private long? _IsSimple;

        public long? IsSimple
        {
            get { return _IsSimple; }
            set
            {
                if (value != _IsSimple)
                {
                    _IsSimple = value;
                    m_ColumnUpdated("IsSimple");
                }
            }
        }

        public News()
        {
            // Runs first so the changed-column set exists before any setter adds to it.
            m_InitUpdateColumns();
        }
    }
}
