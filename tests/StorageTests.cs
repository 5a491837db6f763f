/*
 * These xUnit tests cover persisted state: the settings store, text encryption, the editing-file
 * journal and recent-file list in UserOptions, attachment copying inside isolated storage, the
 * working-day calendar and the file-rights contract. Keys and folder names for shared stores come
 * from new Guids, so data left by earlier runs does not collide with them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Dradefen.MindMap.Component;
using Dradefen.MindMap.Component.ReportErrorService;
using Xunit;

namespace Tests
{
    public class StorageTests
    {
        [Fact]
        public void SavedSettingsAreReadBackFromTheSettingsFile()
        {
            CustomIsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
            string key = "StorageTests" + Guid.NewGuid().ToString("N");
            settings[key] = 42L;
            settings.Save();
            // The value is changed in memory but not saved, so reading 42 after the reload shows
            // that InternalLoad replaces memory with what the file holds.
            settings[key] = 0L;

            // InternalLoad is private and static, so it is called through reflection.
            typeof(CustomIsolatedStorageSettings).GetMethod("InternalLoad", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.Equal(42L, settings[key, 0L]);
            settings.Remove(key);
        }

        [Fact]
        public void EncryptedTextDecryptsToTheSameText()
        {
            // The text holds characters outside ASCII, written as escapes, so the round trip also
            // covers multi-byte text.
            string plain = "<WebPageParameters User=\"\u5f20\u4e09\" />";
            string cipher = CrypoUtility.EncryptRijndaelManaged(plain);

            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, CrypoUtility.DecryptRijndaelManaged(cipher));
        }

        [Fact]
        public void EditingJournalFindsEachSavedMapAndForgetsADeletedOne()
        {
            UserOptions options = new UserOptions();
            string first = Guid.NewGuid().ToString();
            string second = Guid.NewGuid().ToString();
            // Entries are looked up by map id and user; the fourth argument of EditingFileInfo is
            // the file id checked below.
            options.SaveEditingFile(first, "7", "user", new EditingFileInfo("7", "user", first, 1L, 9L, "first.xmmap", 1, 0, 1, 0));
            options.SaveEditingFile(second, "7", "user", new EditingFileInfo("7", "user", second, 2L, 9L, "second.xmmap", 1, 0, 1, 0));

            Assert.Equal("first.xmmap", options.GetCurrentEditingFileObject(first, "user").FileName);
            Assert.Equal(2L, options.GetCurrentEditingFileObject(second, "user").FileID);
            // Adding again for a map that already has an entry changes the file name the lookup
            // returns.
            options.AddNewEditingFile(first, "7", "user", 1L, 9L, "renamed.xmmap", true, false, true, false);
            Assert.Equal("renamed.xmmap", options.GetCurrentEditingFileObject(first, "user").FileName);

            options.DeleteEditingFile(first, "7", "user");

            Assert.Null(options.GetCurrentEditingFileObject(first, "user"));
            Assert.Equal("second.xmmap", options.GetCurrentEditingFileObject(second, "user").FileName);
            Assert.Equal(new[] { second }, options.GetEditingFileIndexLists().Select(f => f.MapOID));
            // The last delete removes the test's remaining map from the journal.
            options.DeleteEditingFile(second, "7", "user");
        }

        [Fact]
        public void CloneKeepsTheRecentFilesOrder()
        {
            UserOptions options = new UserOptions();
            options.AddNewRecentFile("older.xmmap", Guid.NewGuid().ToString());
            options.AddNewRecentFile("newer.xmmap", Guid.NewGuid().ToString());

            // The most recent file is listed first, and Clone keeps that order.
            Assert.Equal(new[] { "newer.xmmap", "older.xmmap" }, options.Clone().GetFileLists().Select(f => f.FileName));
        }

        [Fact]
        public void FirstRunOptionsHaveDefaultsAndSave()
        {
            CustomIsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
            // Removing both keys makes Read see a first run and use the defaults.
            settings.Remove("DateFormatString");
            settings.Remove("CalenderString");

            UserOptions options = new UserOptions();
            options.Read();
            Assert.Equal("", options.DateFormatString);
            Assert.Equal("0,0,0,0,0", options.CalenderString);

            options.Save();
            typeof(CustomIsolatedStorageSettings).GetMethod("InternalLoad", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal("", settings["DateFormatString"]);
            // The calendar string is stored escaped, so it is unescaped before the comparison; the
            // empty date format is stored as it is.
            Assert.Equal("0,0,0,0,0", Utility.unescape((string)settings["CalenderString"]));
        }

        [Fact]
        public void AttachmentFilesAreCopiedToTheNewMapsFolder()
        {
            string from = Guid.NewGuid().ToString("N");
            string to = Guid.NewGuid().ToString("N");
            using (IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null))
            {
                store.CreateDirectory("AttachedFiles/" + from);
                foreach (string name in new[] { "a.txt", "b.txt" })
                {
                    using (StreamWriter writer = new StreamWriter(store.CreateFile("AttachedFiles/" + from + "/" + name)))
                    {
                        writer.Write(name);
                    }
                }

                IsolatedFileHelper.CopyAttachementFilesInIso(from, to);

                // The names are sorted because the store promises no order.
                Assert.Equal(new[] { "a.txt", "b.txt" }, store.GetFileNames("AttachedFiles/" + to + "/*").OrderBy(n => n));
                using (StreamReader reader = new StreamReader(store.OpenFile("AttachedFiles/" + to + "/b.txt", FileMode.Open)))
                {
                    Assert.Equal("b.txt", reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void CalendarFollowsItsWeekdayFlags()
        {
            DateTime friday = new DateTime(2024, 3, 8, 8, 0, 0);
            CalendarObject calendar = new CalendarObject();
            // By default the next working day after a Friday at 8:00 is three days later, on
            // Monday, so weekends are off.
            Assert.Equal(friday.AddDays(3), calendar.GetNextWorkingDay(friday));

            calendar.IsSaturdayWorkDay = true;
            calendar.IsMondayWorkDay = false;
            Assert.Equal(friday.AddDays(1), calendar.GetNextWorkingDay(friday));
            // From Saturday, Sunday and Monday are now off, so the next working day is Tuesday,
            // four days on. Between Friday and Monday only Friday and Saturday are working days,
            // and the expected 2 counts both.
            Assert.Equal(friday.AddDays(4), calendar.GetNextWorkingDay(friday.AddDays(1)));
            Assert.Equal(2, calendar.GetWorkingDaysBetween(friday, friday.AddDays(3)));
        }

        [Fact]
        public void FileAccessRightCrossesTheWire()
        {
            // The upload limit is beyond the int range, so the check shows it crosses as a long;
            // CanDeleteMap is never set and must come back false.
            FileAcessRight right = new FileAcessRight { AccountType = 2, ExpireDate = new DateTime(2030, 1, 2), CanModify = true, UploadSizeLimit = 5000000000L };
            DataContractSerializer serializer = new DataContractSerializer(typeof(FileAcessRight));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, right);
            stream.Position = 0;

            FileAcessRight back = (FileAcessRight)serializer.ReadObject(stream);

            Assert.Equal(2, back.AccountType);
            Assert.Equal(right.ExpireDate, back.ExpireDate);
            Assert.True(back.CanModify);
            Assert.False(back.CanDeleteMap);
            Assert.Equal(5000000000L, back.UploadSizeLimit);
        }
    }
}
