/*
 * Pairs two nullable long values, Idiom and ParentId, in one DbObjectModel row; each setter
 * reports its column to m_ColumnUpdated only on change.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuIdiomRelation : DbObjectModel<StuIdiomRelation>
    {
       
        /// <summary>
        /// Idiom here is long?, whereas StuIdiom.Idiom is a string, so this column holds a number,
        /// not the idiom text.
        /// </summary>
        private long? _Idiom;

        public long? Idiom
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

        private long? _ParentId;

        public long? ParentId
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

        public StuIdiomRelation()
        {
            m_InitUpdateColumns();
        }
    }
}
