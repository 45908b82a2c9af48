using System;
using System.IO;
using VellaNo.Presentation.Windows.ServiceManagement;
using VellaNo.Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServiceManagement.Tests
{
    /// <summary>
    /// A fresh database, built by the program's own start from the shipped schema and seed.
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string DatabaseFile = Path.Combine(Path.GetTempPath(), "sm-test-" + Guid.NewGuid().ToString("N") + ".db");

        protected TestDatabase()
        {
            Program.OpenDatabase(DatabaseFile);
        }

        /// <summary>Runs a statement with parameters @p0, @p1...</summary>
        protected static void Execute(string sql, params object[] values)
        {
            using (SqlServer db = new SqlServer())
            {
                db.ExecuteNonQuery(sql, values);
            }
        }

        public virtual void Dispose()
        {
            File.Delete(DatabaseFile);
        }
    }
}
