/*
 * A file category node with an id, three name variants and an observable collection of
 * sub-categories, so bound views see children as they are added or removed.
 */
using System.Collections.ObjectModel;

namespace Dradefen.MindMap.Component
{
    public class FileClassObject
    {
        /// <summary>
        /// ClassName is not set here and starts null. SubClasses starts as a new empty collection
        /// for each instance.
        /// </summary>
        public FileClassObject(int classID, string className_Chs, string className_Cht, string className_en, string text4, string text5, string text6, string text7, string text8, int level, int parentID)
        {
            ClassID = classID;
            ClassName_Chs = className_Chs;
            ClassName_Cht = className_Cht;
            ClassName_en = className_en;
            SubClasses = new ObservableCollection<FileClassObject>();
        }

        public int ClassID { get; private set; }
        public string ClassName { get; set; }
        public string ClassName_Chs { get; private set; }
        public string ClassName_Cht { get; private set; }
        public string ClassName_en { get; private set; }
        public ObservableCollection<FileClassObject> SubClasses { get; private set; }
    }
}
