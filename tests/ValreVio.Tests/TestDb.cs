using System;
using Xunit;

// The database settings in Data are static and each test sets them, so tests must not run at
// the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValreVio.Tests
{
    /// <summary>
    /// Points the program's two database settings at the server that tests/run.sh starts.
    /// </summary>
    static class TestDb
    {
        public static void Use()
        {
            Data.Conn = Setting("VALREVIO_TEST_DB1");
            Data.ConnNewApp = Setting("VALREVIO_TEST_DB2");
        }

        public static string NewId(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

        static string Setting(string name) =>
            Environment.GetEnvironmentVariable(name) ?? throw new InvalidOperationException(name + " is not set: run the tests with tests/run.sh");
    }
}
