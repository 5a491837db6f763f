/*
 * These xUnit tests send edit actions and their payload objects through DataContractSerializer and
 * back, and copy a zip entry between archives held in memory. RoundTrip writes a value into a
 * MemoryStream, rewinds it and reads it back as the same declared type. The mixed list is declared
 * as List<EditAction>, so each element must come back as its own subclass for the type checks to
 * pass.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Dradefen.MindMap.Component;
using Dradefen.MindMap.Component.ReportErrorService;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    public class EditActionTests
    {
        static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        // ReturnEditActions itself keeps its list in a private data member too; serializing a non-public
        // member reads 005's assembly attributes, whose ThemeInfo needs WPF, so its list is sent here as it is.
        [Fact]
        public void MixedEditActionsRoundTripThroughTheirBaseType()
        {
            var returned = new ReturnEditActions();
            // The factory sets the group and the ID; TopicOID is set afterwards, so a value
            // assigned outside the factory is also checked.
            EditActionTopicNoteNew noteAction = Utility.GetEditActionTopicNote(ActionType.Modify, ActionTarget.Topic, 7);
            noteAction.TopicOID = "t1";
            returned.EditActions.Add(noteAction);
            returned.EditActions.Add(Utility.GetEditActionTopicParent(ActionType.Modify, ActionTarget.Topic, 7, "newParent", "oldParent"));
            returned.EditActions.Add(Utility.GetEditActionTopicAdd(ActionType.Add, ActionTarget.Topic, 8));
            returned.EditActions.Add(Utility.GetEditActionMapProperty132(ActionType.Modify, ActionTarget.Map, 9));

            List<EditAction> read = RoundTrip(returned.EditActions);

            Assert.Equal(4, read.Count);
            var note = Assert.IsType<EditActionTopicNoteNew>(read[0]);
            // The ID created along with the action must come back unchanged from the stream.
            Assert.Equal(returned.EditActions[0].ID, note.ID);
            Assert.Equal("t1", note.TopicOID);
            Assert.Equal(7, note.ActionGroup);
            // Direction is never set in this test, so Normal is the value the factory or the
            // type's default leaves.
            Assert.Equal(EditActionDirection.Normal, note.EditActionDirection);
            var parent = Assert.IsType<EditActionTopicParent>(read[1]);
            Assert.Equal("newParent", parent.NewParentThoughtOId);
            Assert.Equal("oldParent", parent.OldParentThoughtOId);
            var add = Assert.IsType<EditActionTopicAdd>(read[2]);
            Assert.Equal(Resource.MINDMAPROOT, add.NewParentThoughtOId);
            Assert.Equal(ActionType.Add, add.ActionType);
            var property = Assert.IsType<EditActionMapProperty132>(read[3]);
            Assert.Equal(ActionTarget.Map, property.ActionTarget);
        }

        [Fact]
        public void EditActionPayloadsRoundTrip()
        {
            // The Uri comes back as its string form; of the two sizes the second is the height, as
            // the check on 250 shows.
            ThoughtMedia media = RoundTrip(Utility.GetThoughtMedia(new System.Uri("http://host.example/a.mp4"), 300, 250, 2));
            Assert.Equal("http://host.example/a.mp4", media.ThoughtMediaSourceUri);
            Assert.Equal(250, media.ThoughtMediaSizeHeight);
            Assert.Equal(2, media.ThoughtMultiMediaType);

            BackgroundFill fill = RoundTrip(Utility.GetBackgroundFill("#FF00FF00", "a.png", "iso.png", 0.5, true));
            Assert.Equal("#FF00FF00", fill.FileColor);
            Assert.Equal(0.5, fill.ImageTransparent);
            Assert.True(fill.IsBackgoundFillDirty);

            TopicBorderColor border = RoundTrip(new TopicBorderColor { ThoughtOID = "t1", BorderColor = "#FF0000FF", IsBorderBrushDirty = true });
            Assert.Equal("#FF0000FF", border.BorderColor);
            Assert.True(border.IsBorderBrushDirty);

            // The last of the five tag arguments must come back as Level5Tag, and the
            // semicolon-separated numbering string must come back whole.
            NumberingInfo numbering = RoundTrip(new NumberingInfo(3, 1, ".", "1;a;i", "A", "B", "C", "D", "E"));
            Assert.Equal(3, numbering.LevelDepth);
            Assert.Equal("1;a;i", numbering.Numberings);
            Assert.Equal("E", numbering.Level5Tag);

            MapPropertyChange132 change = RoundTrip(Utility.GetMapPropertyChange132("en", "Title", "Text", "tag", "3;701"));
            Assert.Equal("Title", change.Title);
            Assert.Equal("3;701", change.ClassIDs);
        }

        [Fact]
        public void BinaryCopierCopiesAZipEntryIntoTheHandedInArchive()
        {
            var source = new MemoryStream();
            // With IsStreamOwner false, disposing the writer completes the archive but leaves the
            // MemoryStream open, so it can be rewound and read.
            using (var zip = new ZipOutputStream(source) { IsStreamOwner = false })
            {
                zip.PutNextEntry(new ZipEntry("media/a.bin"));
                zip.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            source.Position = 0;

            var target = new MemoryStream();
            using (var input = new ZipFile(source))
            using (var output = new ZipOutputStream(target) { IsStreamOwner = false })
            {
                // The assertions show that CopyMedia reads the named entry from the input archive,
                // writes it to the output under the new name and returns that name.
                Assert.Equal("b.bin", new BinaryCopier(input, output).CopyMedia("media/a.bin", "b.bin"));
            }
            // The rewind comes after the output writer is disposed, because the archive is
            // complete only then.
            target.Position = 0;

            using (var copied = new ZipFile(target))
            using (var stream = copied.GetInputStream(copied.GetEntry("b.bin")))
            {
                var bytes = new MemoryStream();
                stream.CopyTo(bytes);
                Assert.Equal(new byte[] { 1, 2, 3 }, bytes.ToArray());
            }
        }
    }
}
