using System;
using System.Data.Common;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LIMS.Tests
{
    /// <summary>Joins the tests to the library as the example does: the LIMS database by name (testhost.dll.config),
    /// the Enterprise Library stand-in and the SQL Server stand-in's provider.</summary>
    internal static class Lims
    {
        public const string Database = "LIMS";

        static Lims()
        {
            DbProviderFactories.RegisterFactory("LimsSqlServer", LimsSqlServer.LimsSqlServerFactory.Instance);
            File.Delete(Path.Combine(AppContext.BaseDirectory, "lims-tests.db"));
            File.Delete("lims-tests.db");
        }

        /// <summary>Touch before the first repository is made.</summary>
        public static string Name { get { return Database; } }
    }
}
