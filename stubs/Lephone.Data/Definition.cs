// Stand-in for Lephone.Data.Definition (the DbEntry ORM), which no package registry here serves:
// only the members this project calls, written from its callers.
using System;
using System.Collections.Generic;

namespace Lephone.Data.Definition
{
    public interface IDbObject
    {
    }

    /// <summary>Names the connection string (in App.config) that a model's table lives in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DbContextAttribute : Attribute
    {
        public readonly string ContextName;

        public DbContextAttribute(string contextName)
        {
            ContextName = contextName;
        }
    }

    /// <summary>A string column with it may hold NULL; without it, it is NOT NULL.</summary>
    public class AllowNullAttribute : Attribute
    {
    }

    public class LengthAttribute : Attribute
    {
        public LengthAttribute(int max)
        {
        }
    }

    public class DbKeyAttribute : Attribute
    {
        public bool IsDbGenerate { get; set; }
    }

    public class IndexAttribute : Attribute
    {
        public bool UNIQUE { get; set; }
    }

    /// <summary>
    /// A record of the table named after T. Save inserts a new record, or updates only the
    /// columns marked by m_ColumnUpdated since it was loaded or last saved.
    /// </summary>
    public abstract class DbObjectModel<T> : IDbObject where T : DbObjectModel<T>, new()
    {
        public long Id { get; set; }

        internal HashSet<string> m_UpdateColumns;

        protected void m_InitUpdateColumns()
        {
            m_UpdateColumns = new HashSet<string>();
        }

        protected void m_ColumnUpdated(string columnName)
        {
            m_UpdateColumns.Add(columnName);
        }

        public void Save()
        {
            if (Id == 0)
            {
                Id = DbTable<T>.Insert((T)this);
            }
            else
            {
                DbTable<T>.Update((T)this, m_UpdateColumns);
            }
            m_UpdateColumns.Clear();
        }

        public void Delete()
        {
            DbTable<T>.Delete(Id);
        }
    }
}
