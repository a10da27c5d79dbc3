/*
 * Gives each test instance its own database file in the temp folder; parallel runs are off because
 * the connection string is static.
 */
using System;
using System.IO;
using DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BusinessManager.Tests
{
    public abstract class TestDatabase
    {
        protected TestDatabase()
        {
            ZenviZoContext.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), "zenvizo-" + Guid.NewGuid().ToString("N") + ".db");
        }
    }
}
