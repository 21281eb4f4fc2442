using System;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using LiteDB;
using Newtonsoft.Json;
using Tool.Common;
using Tool.Handler;
using Tool.Models;
using Xunit;

namespace Tool.Tests {
    public class StartupTests {
        /// <summary>
        /// Fifteen slots: O holds the time and P holds the key file's password. The rest are Base64
        /// of 16 repeated bytes.
        /// </summary>
        static string[] Settings(string time, string keyPassword) =>
            Enumerable.Range(0, 15).Select(i => i == IndexConstants.O ? time : i == IndexConstants.P ? keyPassword : Convert.ToBase64String(Enumerable.Repeat((byte)i, 16).ToArray())).ToArray();

        /// <summary>
        /// Takes the password as given, so files can be written with a wrong one.
        /// </summary>
        static void Write<T>(string file, string password, string collection, params T[] records) {
            using (LiteDatabase db = new LiteDatabase(new ConnectionString { Filename = file, Password = password })) {
                db.GetCollection<T>(collection).InsertBulk(records);
            }
        }

        [Fact]
        public void StartLoadsSettingsAndKeys() {
            string folder = TestData.Start();
            Assert.Equal(folder, AppState.A5);
            Assert.Equal(MachineInfo.Dei, AppState.A7);
            Assert.Equal(7, AppState.A6.Length);
            string[] settings = Settings("99999", "key password");
            Directory.CreateDirectory(folder);
            Write(AppState.A3, AppState.A6, FileNames.A3(), new SettingsRecord { S = JsonConvert.SerializeObject(settings) });
            Guid[] ids = Enumerable.Range(0, 5).Select(i => Guid.NewGuid()).ToArray();
            // The key file's password must equal slot P of the settings.
            Write(AppState.A4, "key password", FileNames.A4(), ids.Select(id => new ItemRecord { Id = id }).ToArray());
            // A stored 99999 is later than 5, so it replaces it.
            AppState.A11 = 5;
            // Startup should leave A21 as it is.
            AppState.A21 = 7;

            AppStartup.InitializeState();

            Assert.Equal(settings, AppState.A8);
            Assert.Equal(99999, AppState.A11);
            // Keys load in SqlGuid order, not insertion order.
            Assert.Equal(ids.OrderBy(id => new SqlGuid(id)), AppState.A9.Select(p => p.Id));
            Assert.Equal(7, AppState.A21);
        }

        [Fact]
        public void MissingOrWrongPasswordFilesLeaveNothingLoaded() {
            string folder = TestData.Start();
            Assert.Null(AppState.A8);
            Assert.Null(AppState.A9);

            Directory.CreateDirectory(folder);
            // With a wrong password the settings are unreadable, so no slot P exists and the keys
            // cannot load either.
            Write(AppState.A3, "not the password", FileNames.A3(), new SettingsRecord { S = JsonConvert.SerializeObject(Settings("99999", "key")) });
            Write(AppState.A4, "key", FileNames.A4(), new ItemRecord { Id = Guid.NewGuid() });
            AppState.A11 = 5;
            AppStartup.InitializeState();
            Assert.Null(AppState.A8);
            Assert.Null(AppState.A9);
            // The time stays as it was when the settings did not load.
            Assert.Equal(5, AppState.A11);
        }

        [Fact]
        public void AnEarlierStoredTimeKeepsTheLaterOne() {
            string folder = TestData.Start();
            Directory.CreateDirectory(folder);
            Write(AppState.A3, AppState.A6, FileNames.A3(), new SettingsRecord { S = JsonConvert.SerializeObject(Settings("100", "key")) });
            // A stored 100 is earlier than 5000, so 5000 stays.
            AppState.A11 = 5000;
            AppStartup.InitializeState();
            Assert.NotNull(AppState.A8);
            // There is no key file, so the keys stay null even though the settings loaded.
            Assert.Null(AppState.A9);
            Assert.Equal(5000, AppState.A11);
        }
    }
}
