/*
 * Maps a category that holds only CateName, nullable and up to 500 characters, onto DbObjectModel;
 * its setter reports the column to m_ColumnUpdated only when the name changes.
 */
using Lephone.Data.Definition;
namespace GalviRo.Model
{
    [DbContext("SqlServer2008")]
    public class StuEnglishCate : DbObjectModel<StuEnglishCate>
    {

        private string _CateName;

        [AllowNull]
        [Length(500)]
        public string CateName
        {
            get { return _CateName; }
            set
            {
                if (value != _CateName)
                {
                    _CateName = value;
                    m_ColumnUpdated("CateName");
                }
            }
        }
        public StuEnglishCate()
        {
            m_InitUpdateColumns();
        }
    }
}
