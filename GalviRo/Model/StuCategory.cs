/*
 * Maps a category record onto DbObjectModel: a name, a nullable Fid and two source strings. Each
 * setter reports its column to m_ColumnUpdated only on a real change, so writing back the current
 * value leaves the column unreported. The constructor starts with m_InitUpdateColumns.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuCategory : DbObjectModel<StuCategory>
    {
        private string _CateName;
        [AllowNull]
        [Length(50)]
        public string CateName
        {
            get { return _CateName; }
            set
            {
                // String != compares content, so assigning a different string instance with the
                // same characters is not reported.
                if (value != _CateName)
                {
                    _CateName = value;
                    m_ColumnUpdated("CateName");
                }
            }
        }

        private int? _Fid;

        public int? Fid
        {
            get { return _Fid; }
            set
            {
                if (value != _Fid)
                {
                    _Fid = value;
                    m_ColumnUpdated("Fid");
                }
            }
        }

        private string _SourceAddress;

        [AllowNull]
        [Length(500)]
        public string SourceAddress
        {
            get { return _SourceAddress; }
            set
            {
                if (value != _SourceAddress)
                {
                    _SourceAddress = value;
                    m_ColumnUpdated("SourceAddress");
                }
            }
        }

        private string _SourceId;
        /// <summary>
        /// SourceId is a string here, unlike the long? ids of the other models, so it is compared
        /// by content rather than numerically.
        /// </summary>
        [AllowNull]
        [Length(4000)]
        public string SourceId
        {
            get { return _SourceId; }
            set
            {
                if (value != _SourceId)
                {
                    _SourceId = value;
                    m_ColumnUpdated("SourceId");
                }
            }
        }



        public StuCategory()
        {
            m_InitUpdateColumns();
        }
    }
}
