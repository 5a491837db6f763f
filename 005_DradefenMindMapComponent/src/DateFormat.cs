/*
 * Holds a key paired with a description, both set by the constructor and writable afterwards.
 */
namespace Dradefen.MindMap.Component {
    public class DateFormat {
        public DateFormat(string  key , string description){
            Key = key;
            Description = description;
        }
        public string  Key {
            get;
            set;
        }
        public string Description {
            get;
            set;
        }
    }
}
