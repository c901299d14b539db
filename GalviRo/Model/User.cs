/*
 * Holds a user name and password as a DbObjectModel entity. Unlike the poetry models, it carries
 * no DbContext attribute. Both setters report their column through m_ColumnUpdated only on a real
 * change, after the constructor has run m_InitUpdateColumns.
 */
using System;
using Lephone.Data.Definition;


namespace GalviRo.Model
{
    /// <summary> 网站用户 _User </summary>
    public class User : DbObjectModel<User>
    {
        /// <summary>用户名   </summary>		
        private String _UserName;
        /// <summary>密码   </summary>		
        private String _Password;
        
        /// <summary>用户名   </summary>		
        [AllowNull()]
        public String UserName
        {
            get { return this._UserName; }
            set
            {
                // Content comparison means that setting the same name again reports nothing.
                if (value != _UserName)
                {
                    this._UserName = value;
                    this.m_ColumnUpdated("UserName");
                }
            }
        }
        /// <summary>密码   </summary>		
        [AllowNull()]
        public String Password
        {
            get { return this._Password; }
            set
            {
                if (value != _Password)
                {
                    this._Password = value;
                    this.m_ColumnUpdated("Password");
                }
            }
        }
        public User()
        {
            this.m_InitUpdateColumns();
        }
    }
}
