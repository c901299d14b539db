/*
 * Maps a page configuration row onto DbObjectModel: a nullable CateId, three string settings of up
 * to 1000 characters, four nullable long values and a nullable bool IsEnable. Every setter writes
 * its field and reports the column name to m_ColumnUpdated only when the value changes. The
 * constructor calls m_InitUpdateColumns before any assignment. Nothing in this class reads or
 * interprets the values; they are stored as given.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuOperPageConfig : DbObjectModel<StuOperPageConfig>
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

        private string _TempUrl;

        [AllowNull]
        [Length(1000)]
        public string TempUrl
        {
            get { return _TempUrl; }
            set
            {
                if (value != _TempUrl)
                {
                    _TempUrl = value;
                    m_ColumnUpdated("TempUrl");
                }
            }
        }

        private string _Operation;

        [AllowNull]
        [Length(1000)]
        public string Operation
        {
            get { return _Operation; }
            set
            {
                if (value != _Operation)
                {
                    _Operation = value;
                    m_ColumnUpdated("Operation");
                }
            }
        }

        private string _PageOperation;
        [AllowNull]
        [Length(1000)]
        public string PageOperation
        {
            get { return _PageOperation; }
            set
            {
                if (value != _PageOperation)
                {
                    _PageOperation = value;
                    m_ColumnUpdated("PageOperation");
                }
            }
        }

        private long? _IsIndexId;

        public long? IsIndexId
        {
            get { return _IsIndexId; }
            set
            {
                // IsIndexId and IsSimpleId are plain numbers here; the class does not check them
                // against any other row.
                if (value != _IsIndexId)
                {
                    _IsIndexId = value;
                    m_ColumnUpdated("IsIndexId");
                }
            }
        }

        private long? _IsSimpleId;

        public long? IsSimpleId
        {
            get { return _IsSimpleId; }
            set
            {
                if (value != _IsSimpleId)
                {
                    _IsSimpleId = value;
                    m_ColumnUpdated("IsSimpleId");
                }
            }
        }

        /// <summary>
        /// IsList is long? rather than bool?, so any number can be stored in it; only IsEnable uses
        /// bool?.
        /// </summary>
        private long? _IsList;

        public long? IsList
        {
            get { return _IsList; }
            set
            {
                if (value != _IsList)
                {
                    _IsList = value;
                    m_ColumnUpdated("IsList");
                }
            }
        }

        private long? _ListTempId;

        public long? ListTempId
        {
            get { return _ListTempId; }
            set
            {
                if (value != _ListTempId)
                {
                    _ListTempId = value;
                    m_ColumnUpdated("ListTempId");
                }
            }
        }

        /// <summary>
        /// With bool?, null, false and true are three distinct states.
        /// </summary>
        private bool? _IsEnable;

        public bool? IsEnable
        {
            get { return _IsEnable; }
            set
            {
                // Lifted != on bool?: null != false is true, so the first false written to a fresh
                // instance is reported, while false written over false is skipped.
                if (value != _IsEnable)
                {
                    _IsEnable = value;
                    m_ColumnUpdated("IsEnable");
                }
            }
        }

        /// <summary>
        /// Calls m_InitUpdateColumns before any setter can run, so every m_ColumnUpdated call on an
        /// instance comes after it.
        /// </summary>
        public StuOperPageConfig()
        {
            m_InitUpdateColumns();
        }
    }
}
