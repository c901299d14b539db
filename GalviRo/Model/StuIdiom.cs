/*
 * Maps an idiom entry onto DbObjectModel with four string columns: the idiom, its content, a
 * parent reference kept as text, and a Url. As in the other models, each setter reports its column
 * name to m_ColumnUpdated only when the value differs. The constructor runs m_InitUpdateColumns.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuIdiom : DbObjectModel<StuIdiom>
    {
        private string _Idiom;
        [AllowNull]
        [Length(500)]
        public string Idiom
        {
            get { return _Idiom; }
            set
            {
                if (value != _Idiom)
                {
                    _Idiom = value;
                    m_ColumnUpdated("Idiom");
                }
            }
        }

        private string _IContent;

        [AllowNull]
        public string IContent
        {
            get { return _IContent; }
            set
            {
                if (value != _IContent)
                {
                    _IContent = value;
                    m_ColumnUpdated("IContent");
                }
            }
        }

        private string _ParentId;

        /// <summary>
        /// ParentId is a string here, while StuIdiomRelation.ParentId is long?, so moving a value
        /// between the two needs a conversion.
        /// </summary>
        [AllowNull]
        public string ParentId
        {
            get { return _ParentId; }
            set
            {
                if (value != _ParentId)
                {
                    _ParentId = value;
                    m_ColumnUpdated("ParentId");
                }
            }
        }

        private string _Url;

        /// <summary>
        /// Url alone among the strings in this class carries neither AllowNull nor Length.
        /// </summary>
        public string Url
        {
            get { return _Url; }
            set
            {
                if (value != _Url)
                {
                    _Url = value;
                    m_ColumnUpdated("Url");
                }
            }
        }
     
        public StuIdiom()
        {
            m_InitUpdateColumns();
        }
    }
}
