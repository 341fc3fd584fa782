/*
 * Tests DBManager.DBManager against real database files: creating Sync.sdf beside the library on
 * first use, inserting, selecting, updating and deleting rows in its default table and in
 * AutomatedDownloadCompanies, keeping two databases apart under concurrent writes, and detecting
 * and rebuilding an out-of-date table. Each Sync.sdf test runs its body through OnOwnThread and
 * begins with FreshSyncSdf, which deletes the file and makes the manager create it again. The
 * schema tests reshape tables directly through CoreManager.Instance.ExecNonQuery, which reaches
 * the same file the manager just opened, and then let the manager check and repair them.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using DBManager;
using Xunit;

namespace BackEnd.Tests.DBManagerTests
{
    public class DBManagerTests
    {
        /// <summary>
        /// Gives a manager over a newly created Sync.sdf: the old file is removed, and a Delete
        /// that matches nothing makes the manager open the database, creating the file and its
        /// tables. Its default table is the one with GuidProcess, which the schema test shows to be
        /// Synchronizer.
        /// </summary>
        private static DBManager.DBManager FreshSyncSdf()
        {
            // The file the library opens: Sync.sdf beside DBManager.dll, named as the library names it.
            string sdf = Path.GetDirectoryName(typeof(CoreManager).Assembly.Location) + "\\Sync.sdf";
            // File.Delete does not throw when the file is absent, so the first run needs no
            // existence check.
            File.Delete(sdf);
            // An empty DataBasePath resolves to the same folder as leaving it unset, which the
            // second test checks on its own.
            var db = new DBManager.DBManager { DataBaseName = "Sync", DataBasePath = "" };
            // The condition "1 = 0" selects no rows; the call matters only because it forces the
            // database to be opened or created.
            Assert.True(db.Delete("1 = 0"));
            Assert.True(File.Exists(sdf));
            return db;
        }

        // Mono's WCF can leave a completed transaction scope on a thread that ran a transactional operation
        // (002's service in another test): Sync.sdf is worked on from a thread of its own.
        private static void OnOwnThread(System.Action body)
        {
            System.Exception failure = null;
            // An exception left unhandled on a plain thread would end the test process instead of
            // failing the test, so it is caught here and carried back.
            var thread = new System.Threading.Thread(() => { try { body(); } catch (System.Exception e) { failure = e; } });
            thread.Start();
            // Join blocks until the body ends, so the test stays synchronous and sees every
            // assertion's outcome.
            thread.Join();
            if (failure != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the body's original stack trace,
                // where a plain throw would restart it here.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        [Fact]
        public void Insert_select_update_and_delete_rows_of_a_fresh_Sync_sdf()
        {
            OnOwnThread(InsertSelectUpdateDelete);
        }

        private static void InsertSelectUpdateDelete()
        {
            var db = FreshSyncSdf();

            // BusyFlag and CurrentProcess are left out, so the reads below check the defaults the
            // table gives them.
            Assert.True(db.Insert("GuidProcess,RFC,CreationDate", "'g1','AAA010101AAA','2024-01-05 9:03:00'"));
            // Each string in the list becomes one row of the named table; c2 has ActiveFlag 0 so
            // that the later Delete removes it and leaves c1.
            Assert.True(db.Insert("GuidDSL,RFC,TimeStamp,Periodicity,LastRequestDate,ActiveFlag",
                new List<string> { "'c1','AAA010101AAA','2024-01-05 9:03:00',1,'2024-01-05 9:03:00',1", "'c2','BBB010101BBB','2024-01-06 10:00:00',7,'2024-01-06 10:00:00',0" },
                "AutomatedDownloadCompanies"));

            DataTable row = db.Select("RFC,BusyFlag,CurrentProcess,CreationDate", "GuidProcess = 'g1'");
            Assert.Equal("AAA010101AAA", row.Rows[0]["RFC"]);
            // A bit column comes back as a boolean, so the default 0 reads as "False".
            Assert.Equal("False", row.Rows[0]["BusyFlag"].ToString());
            // Convert.ToInt32 keeps the check independent of the integer type the provider
            // returns.
            Assert.Equal(0, System.Convert.ToInt32(row.Rows[0]["CurrentProcess"]));
            // The text literal with a one-digit hour is stored and read back as a DateTime value,
            // not as text.
            Assert.Equal(new System.DateTime(2024, 1, 5, 9, 3, 0), row.Rows[0]["CreationDate"]);
            Assert.Equal(2, db.Select("GuidDSL", "1 = 1", "AutomatedDownloadCompanies").Rows.Count);

            // Each dictionary entry becomes one assignment, with the value written as given: "1"
            // sets the bit to true, "2" the integer.
            Assert.True(db.Update(new Dictionary<string, string> { { "BusyFlag", "1" }, { "CurrentProcess", "2" } }, "GuidProcess = 'g1'"));
            row = db.Select("BusyFlag,CurrentProcess", "GuidProcess = 'g1'");
            Assert.Equal("True", row.Rows[0]["BusyFlag"].ToString());
            Assert.Equal(2, System.Convert.ToInt32(row.Rows[0]["CurrentProcess"]));

            // With a table name, Delete acts only on AutomatedDownloadCompanies; the final
            // assertion shows c1 is still there.
            Assert.True(db.Delete("ActiveFlag = 0", "AutomatedDownloadCompanies"));
            Assert.True(db.Delete("GuidProcess = 'g1'"));
            Assert.Equal(0, db.Select("GuidProcess", "1 = 1").Rows.Count);
            Assert.Equal("c1", db.Select("GuidDSL", "1 = 1", "AutomatedDownloadCompanies").Rows[0][0]);
        }

        [Fact]
        public void A_manager_whose_DataBasePath_is_not_set_creates_its_database_beside_the_library()
        {
            OnOwnThread(() =>
            {
                string sdf = Path.GetDirectoryName(typeof(CoreManager).Assembly.Location) + "\\Sync.sdf";
                File.Delete(sdf);
                // No DataBasePath is set at all, yet the file must appear in the library's folder.
                Assert.True(new DBManager.DBManager { DataBaseName = "Sync" }.Delete("1 = 0"));
                Assert.True(File.Exists(sdf));
            });
        }

        [Fact]
        public void Two_managers_of_different_databases_used_from_two_threads_each_keep_to_their_own_database()
        {
            // A fresh GUID folder gives each run empty SyncA and SyncB files, so the counts of 50
            // are not thrown off by earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            System.Action<string> insertRows = name =>
            {
                var db = new DBManager.DBManager { DataBaseName = name, DataBasePath = folder };
                for (int i = 0; i < 50; i++)
                {
                    Assert.True(db.Insert("GuidProcess,RFC", "'" + name + i + "','AAA010101AAA'"));
                }
            };
            System.Exception failure = null;
            // The second writer keeps its exception like OnOwnThread does; Assert.Null below turns
            // it into a test failure.
            var other = new System.Threading.Thread(() => { try { insertRows("SyncB"); } catch (System.Exception e) { failure = e; } });
            other.Start();
            // SyncA's rows are written on a third thread while SyncB's writer is still running, so
            // both managers work at once.
            OnOwnThread(() => insertRows("SyncA"));
            other.Join();
            Assert.Null(failure);

            OnOwnThread(() =>
            {
                foreach (string name in new[] { "SyncA", "SyncB" })
                {
                    DataTable rows = new DBManager.DBManager { DataBaseName = name, DataBasePath = folder }.Select("GuidProcess", "1 = 1");
                    Assert.Equal(50, rows.Rows.Count);
                    // Every value carries its database's name as a prefix, for example "SyncA7",
                    // so a row written into the other file would fail StartsWith.
                    Assert.All(rows.Select(), row => Assert.StartsWith(name, (string)row[0]));
                }
            });
            Directory.Delete(folder, true);
        }

        [Fact]
        public void A_fresh_Sync_sdf_passes_the_schema_check_and_an_old_table_is_rebuilt_keeping_its_rows()
        {
            OnOwnThread(SchemaCheckAndUpdate);
        }

        /// <summary>
        /// The rebuilt Synchronizer lacks several of the full table's columns, including Tries and
        /// LicToken, and holds one row; UpdateSchemas must keep that row's values and give the
        /// columns it lacked their values of 0 and an empty string.
        /// </summary>
        private static void SchemaCheckAndUpdate()
        {
            var db = FreshSyncSdf();
            Assert.True(db.CheckSchemas());

            CoreManager.Instance.ExecNonQuery("DROP TABLE Synchronizer");
            CoreManager.Instance.ExecNonQuery("CREATE TABLE Synchronizer (GuidProcess nvarchar(36) PRIMARY KEY, RFC nvarchar(12), BusyFlag bit not null default 0, CurrentProcess int not null default 0)");
            CoreManager.Instance.ExecNonQuery("INSERT INTO Synchronizer (GuidProcess, RFC, CurrentProcess) VALUES ('g2', 'AAA010101AA', 4)");
            // The table no longer matches the expected schema, so the check now fails.
            Assert.False(db.CheckSchemas());

            Assert.True(db.UpdateSchemas());

            DataTable row = db.Select("RFC,CurrentProcess,Tries,LicToken", "GuidProcess = 'g2'");
            Assert.Equal("AAA010101AA", row.Rows[0]["RFC"]);
            Assert.Equal(4, System.Convert.ToInt32(row.Rows[0]["CurrentProcess"]));
            Assert.Equal(0, System.Convert.ToInt32(row.Rows[0]["Tries"]));
            Assert.Equal("", row.Rows[0]["LicToken"]);
            Assert.True(db.CheckSchemas());
        }

        [Fact]
        public void Rows_left_only_in_the_backup_by_a_failed_update_are_imported_by_the_next_one()
        {
            OnOwnThread(LeftoverBackupUpdate);
        }

        /// <summary>
        /// Synchronizer here is newly created and correct, while SynchronizerBak in the old shape
        /// holds row g3; UpdateSchemas must bring g3 into Synchronizer and leave a schema that
        /// passes the check.
        /// </summary>
        private static void LeftoverBackupUpdate()
        {
            var db = FreshSyncSdf();
            // An earlier update rebuilt Synchronizer but could not copy its rows back from the backup.
            CoreManager.Instance.ExecNonQuery("CREATE TABLE SynchronizerBak (GuidProcess nvarchar(36) PRIMARY KEY, RFC nvarchar(12), BusyFlag bit not null default 0, CurrentProcess int not null default 0)");
            CoreManager.Instance.ExecNonQuery("INSERT INTO SynchronizerBak (GuidProcess, RFC, CurrentProcess) VALUES ('g3', 'AAA010101AA', 5)");

            Assert.True(db.UpdateSchemas());

            DataTable row = db.Select("RFC,CurrentProcess", "GuidProcess = 'g3'");
            Assert.Equal("AAA010101AA", row.Rows[0]["RFC"]);
            Assert.Equal(5, System.Convert.ToInt32(row.Rows[0]["CurrentProcess"]));
            Assert.True(db.CheckSchemas());
        }
    }
}
