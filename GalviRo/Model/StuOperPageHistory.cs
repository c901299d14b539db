/*
 * Maps one history record onto DbObjectModel: the nullable long values IsSimple, CateId and
 * DataId, an OperName of up to 100 characters, and a TargetFTPUrl string with no Length attribute.
 * Each setter stores the value and reports the column to m_ColumnUpdated only when it differs. The
 * constructor calls m_InitUpdateColumns.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuOperPageHistory : DbObjectModel<StuOperPageHistory>
    {
        /// <summary>
        /// IsSimple has the same long? type as StuOperPageConfig.IsSimpleId, so values copy across
        /// without conversion; the class itself enforces no link between them.
        /// </summary>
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

        private long? _DataId;

        public long? DataId
        {
            get { return _DataId; }
            set
            {
                if (value != _DataId)
                {
                    _DataId = value;
                    m_ColumnUpdated("DataId");
                }
            }
        }

        private string _OperName;

        /// <summary>
        /// OperName allows 100 characters, the tightest Length on any string in these models apart
        /// from CateName's 50 in StuCategory.
        /// </summary>
        [AllowNull]
        [Length(100)]
        public string OperName
        {
            get { return _OperName; }
            set
            {
                if (value != _OperName)
                {
                    _OperName = value;
                    m_ColumnUpdated("OperName");
                }
            }
        }

        private string _TargetFTPUrl;

        [AllowNull]
        public string TargetFTPUrl
        {
            get { return _TargetFTPUrl; }
            set
            {
                if (value != _TargetFTPUrl)
                {
                    _TargetFTPUrl = value;
                    m_ColumnUpdated("TargetFTPUrl");
                }
            }
        }

        public StuOperPageHistory()
        {
            m_InitUpdateColumns();
        }
    }
}
