using System;
using System.Collections.Generic;
using System.IO;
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
            settings.Remove(new KeyValuePair<string, object>(key, null));
            Assert.False(settings.Contains(key));

            typeof(CustomIsolatedStorageSettings).GetMethod("InternalLoad", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.Equal(42L, settings[key, 0L]);
            settings.Remove(key);
        }

        [Fact]
        public void EncryptedTextDecryptsToTheSameText()
        {
            string plain = "<WebPageParameters User=\"\u5f20\u4e09\" />";
            string cipher = CrypoUtility.EncryptRijndaelManaged(plain);

            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, CrypoUtility.DecryptRijndaelManaged(cipher));
        }

        [Fact]
        public void EditingFileInfoXmlKeepsEveryField()
        {
            EditingFileInfo info = new EditingFileInfo("7", "user", Guid.NewGuid().ToString(), 12345678901L, 9L, "plan.xmmap", 1, 0, 1, 0);
            info.LastModifiedTime = new DateTime(2024, 3, 5, 14, 30, 15, 123);

            EditingFileInfo back = EditingFileInfo.FromString(XElement.Parse(info.ToXmlElement().ToString()));

            Assert.Equal(info.ToXmlElement().ToString(), back.ToXmlElement().ToString());
            Assert.Equal(info.LastModifiedTime, back.LastModifiedTime);
            Assert.Equal(12345678901L, back.FileID);
        }

        [Fact]
        public void CalendarFollowsItsWeekdayFlags()
        {
            DateTime friday = new DateTime(2024, 3, 8, 8, 0, 0);
            CalendarObject calendar = new CalendarObject();
            Assert.Equal(friday.AddDays(3), calendar.GetNextWorkingDay(friday));

            calendar.IsSaturdayWorkDay = true;
            calendar.IsMondayWorkDay = false;
            Assert.Equal(friday.AddDays(1), calendar.GetNextWorkingDay(friday));
            Assert.Equal(friday.AddDays(4), calendar.GetNextWorkingDay(friday.AddDays(1)));
            Assert.Equal(2, calendar.GetWorkingDaysBetween(friday, friday.AddDays(3)));
        }

        [Fact]
        public void FileAccessRightCrossesTheWire()
        {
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
