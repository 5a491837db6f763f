/*
 * Holds the settings of a numbering scheme as a data contract: a level depth, a repeat policy,
 * separators, numberings and one tag for each of five levels. Each property only stores and
 * returns its backing field, with no checks. Every public property is marked DataMember, so all
 * nine values are serialized. The contract uses a fixed XML namespace, which must stay the same
 * for data serialized earlier to be read back.
 */
using System.Runtime.Serialization;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// Numbering
    /// </summary>
    [DataContract(Namespace = "http://mapservice.example/editactions")]
    public class NumberingInfo
    {
        /// <summary>
        /// These backing fields carry no DataMember themselves, so the properties alone define the
        /// serialized shape.
        /// </summary>
        private int levelDepth;
        private int repeatPolicy;
        private string level1Tag;
        private string level2Tag;
        private string level3Tag;
        private string level4Tag;
        private string level5Tag;
        private string seprators;
        private string numberings;

        /// <summary>
        /// Constructor
        /// </summary>
        public NumberingInfo() { }

        /// <summary>
        /// Separators and numberings come before the five level tags here, which differs from the
        /// order of the property declarations, so positional callers must follow this parameter
        /// list. Values go through the setters without validation, so null strings and any integers
        /// are stored as given.
        /// </summary>
        public NumberingInfo(int levelDepth, int repeatPolicy, string separtors, string numberings, string levelTag1, string levelTag2, string levelTag3, string levelTag4, string levelTag5)
        {
            this.LevelDepth = levelDepth;
            this.RepeatPolicy = repeatPolicy;
            this.Seprators = separtors;
            this.Numberings = numberings;
            this.Level1Tag = levelTag1;
            this.Level2Tag = levelTag2;
            this.Level3Tag = levelTag3;
            this.Level4Tag = levelTag4;
            this.Level5Tag = levelTag5;
        }

        /// <summary>
        /// Level depth
        /// </summary>
        [DataMember]
        public int LevelDepth
        {
            // Nothing here ties LevelDepth to the five level tag properties or restricts its
            // range.
            get { return levelDepth; }
            set
            {
                this.levelDepth = value;
            }
        }

        /// <summary>
        /// This attribute sits before the documentation comment but still applies to RepeatPolicy,
        /// because an attribute binds to the next member regardless of comments in between.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Repeat policy
        /// </summary>
        public int RepeatPolicy
        {
            get { return repeatPolicy; }
            set
            {
                this.repeatPolicy = value;
            }
        }

        /// <summary>
        /// Level1Tag through Level5Tag are independent strings. Data member names default to the
        /// property names, so renaming one changes its serialized element name.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Level1Tag
        /// </summary>
        public string Level1Tag
        {
            get { return level1Tag; }
            set
            {
                this.level1Tag = value;
            }
        }

        [DataMember]
        /// <summary>
        /// Level2Tag
        /// </summary>
        public string Level2Tag
        {
            get { return level2Tag; }
            set
            {
                this.level2Tag = value;
            }
        }

        [DataMember]
        /// <summary>
        /// Level3Tag
        /// </summary>
        public string Level3Tag
        {
            get { return level3Tag; }
            set
            {
                this.level3Tag = value;
            }
        }

        [DataMember]
        /// <summary>
        /// Level4Tag
        /// </summary>
        public string Level4Tag
        {
            get { return level4Tag; }
            set
            {
                this.level4Tag = value;
            }
        }

        [DataMember]
        /// <summary>
        /// Level5Tag
        /// </summary>
        public string Level5Tag
        {
            get { return level5Tag; }
            set
            {
                this.level5Tag = value;
            }
        }

        /// <summary>
        /// Renaming Seprators would change the element name that data already serialized expects.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Seprators
        /// </summary>
        public string Seprators
        {
            get { return seprators; }
            set
            {
                this.seprators = value;
            }
        }

        /// <summary>
        /// Like Seprators, Numberings is held as a single string and is neither parsed nor checked
        /// in this class.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Numberings
        /// </summary>
        public string Numberings
        {
            get { return numberings; }
            set
            {
                this.numberings = value;
            }
        }
    }
}
