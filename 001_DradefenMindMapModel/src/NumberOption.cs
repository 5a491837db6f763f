using System.Xml.Linq;
using Dradefen.MindMap.Model.Properties;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// Contains the setting content for map text numbering related to the level
    /// </summary>
    /// <remarks>There actually isn't NumberOption node. The information is probably key word "custom" in the action node.</remarks>
    public class NumberOption
    {
        /// <summary>
        /// Each built-in scheme has ten characters. Even positions hold the five level symbols and
        /// odd positions the separators, e.g. "I.A.1.a)a)" gives symbols I,A,1,a,a and separators
        /// .,.,.,),). Their order sets SchemeIndex 0 to 6; 7 means custom.
        /// </summary>
        public const string Scheme1 = "1.1.1.1.1";
        public const string Scheme2 = "A.1.1.1.1";
        public const string Scheme3 = "I.1.1.1.1";
        public const string Scheme4 = "I.A.1.a)a)";
        public const string Scheme5 = "1.A.1.a)1)";
        public const string Scheme6 = "1.a.i)1)a)";
        public const string Scheme7 = "i.i.i.i.i";

        /// <summary> Gets or sets the numbering scheme index </summary>
        public int SchemeIndex { get; set; }

        /// <summary> Gets the numbering scheme with a series of symbol numbers </summary>
        /// <remarks>Only use 5 characters to denote the numbering scheme</remarks>
        public string Scheme
        {
            get
            {
                // Throws if SchemeItems has been set to null.
                string scheme = string.Empty;
                for (int i = 0; i < SchemeItems.Length; i++)
                {
                    scheme += SchemeItems[i].ToString();
                }
                return scheme;
            }

            set
            {
                // A null value is ignored and the previous scheme kept. SchemeIndex is not
                // recomputed here.
                if (value != null)
                {
                    SchemeItems = value.ToCharArray();
                }
            }
        }

        /// <summary>
        /// Gets the numbering scheme item list
        /// </summary>
        /// <remarks>Numbering symbol number and the numbering separator symbol are listed in the odd and even scheme of items</remarks>
        public char[] SchemeItems { get; set; }

        /// <summary>
        /// Gets the numbering separator symbol
        /// </summary>
        /// <remarks><para> The numbering separator symbol are listed in the even of scheme items. </para>
        /// <para>For example 1.A.1.a)1) returns .*.*.*)*)</para></remarks>
        public string Seprators
        {
            get
            {
                string seprator = string.Empty;
                int i = 0;
                foreach (char item in SchemeItems)
                {
                    if (i % 2 == 1)
                    {
                        seprator += item.ToString();
                    }
                    else if (i > 0 && i + 1 < SchemeItems.Length)
                    {
                        seprator += "*";
                    }
                    i++;
                }

                return seprator;
            }
        }

        /// <summary>
        /// Gets the numbering symbol charater
        /// </summary>
        /// <remarks>The numbering symbol are listed in the odd of scheme items. </remarks>
        public string Numberings
        {
            get
            {
                string numbering = string.Empty;
                int i = 0;
                foreach (char item in SchemeItems)
                {
                    if (i % 2 == 0)
                    {
                        numbering += item.ToString();
                    }
                    else if (i + 1 < SchemeItems.Length)
                    {
                        numbering += "*";
                    }
                    i++;
                }

                return numbering;
            }
        }

        /// <summary> Gets or sets the first level transform to map paragraph style </summary>
        public int LevelDepth { get; set; }

        /// <summary> Gets or sets the stylistic repeat policy </summary>
        public int RepeatPolicy { get; set; }

        public string[] LevelTags { get; set; }

        /// <summary>
        /// Initializes a new instance of the NumberOption class
        /// </summary>
        public NumberOption()
        {
            // LevelDepth -1 makes HasNumberOption false.
            SchemeIndex = 0;
            SchemeItems = Scheme1.ToCharArray();
            LevelDepth = -1;
            RepeatPolicy = (int)Model.RepeatPolicy.RepeatNone;
            // LevelTags always has five entries; ToXmlElement reads indexes 0 to 4.
            LevelTags = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        }

        /// <summary>
        /// Only a positive LevelDepth counts, so the default -1 and the 0 set by the string
        /// constructor both give false.
        /// </summary>
        public bool HasNumberOption()
        {
            if (LevelDepth > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///  Initializes a new instance of the NumberOption class
        /// </summary>
        /// <param name="scheme">Transformed scheme symbol</param>
        public NumberOption(string scheme)
        {
            SchemeIndex = 0;
            // A null scheme throws. The text is not matched against the built-ins, so SchemeIndex
            // stays 0 whatever it holds.
            SchemeItems = scheme.ToCharArray();
            LevelDepth = 0;
            RepeatPolicy = (int)Model.RepeatPolicy.RepeatNone;
            LevelTags = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        }

        /// <summary>
        ///  Initializes a new instance of the NumberOption class
        /// </summary>
        /// <param name="schemaIndex">Stylistic scheme index</param>
        /// <param name="levelDepth">Transform to stylistic level</param>
        /// <param name="repeatPolicy">Stylistic repeat policy</param>
        /// <param name="customSchema">Stylistic customscheme symbol</param>
        /// <param name="levelTag1">The level1 tag title</param>
        /// <param name="levelTag2">The level2 tag title</param>
        /// <param name="levelTag3">The level3 tag title</param>
        /// <param name="levelTag4">The level4 tag title</param>
        /// <param name="levelTag5">The level5 tag title</param>
        public NumberOption(int schemaIndex, int levelDepth, int repeatPolicy, string customSchema, string levelTag1, string levelTag2, string levelTag3, string levelTag4, string levelTag5)
        {
            SchemeIndex = schemaIndex;
            // customSchema is read only for index 7. Any other index outside 0 to 7 leaves
            // SchemeItems null, so later reads of Scheme or ToXmlElement throw.
            switch (schemaIndex)
            {
                case 0:
                    SchemeItems = Scheme1.ToCharArray(); break;
                case 1:
                    SchemeItems = Scheme2.ToCharArray(); break;
                case 2:
                    SchemeItems = Scheme3.ToCharArray(); break;
                case 3:
                    SchemeItems = Scheme4.ToCharArray(); break;
                case 4:
                    SchemeItems = Scheme5.ToCharArray(); break;
                case 5:
                    SchemeItems = Scheme6.ToCharArray(); break;
                case 6:
                    SchemeItems = Scheme7.ToCharArray(); break;
                case 7:
                    SchemeItems = customSchema.ToCharArray(); break;
            }

            LevelDepth = levelDepth;
            RepeatPolicy = repeatPolicy;
            LevelTags = new string[] { levelTag1, levelTag2, levelTag3, levelTag4, levelTag5 };
        }

        /// <summary>
        ///  Initializes a new instance of the NumberOption class
        /// </summary>
        /// <param name="levelDepth">Transform to stylistic level</param>
        /// <param name="repeatPolicy">Stylistic repeat policy</param>
        /// <param name="separtors">The numbering separator symbol list</param>
        /// <param name="numberings">The numbering symbol list</param>
        /// <param name="levelTag1">The level1 tag title</param>
        /// <param name="levelTag2">The level2 tag title</param>
        /// <param name="levelTag3">The level3 tag title</param>
        /// <param name="levelTag4">The level4 tag title</param>
        /// <param name="levelTag5">The level5 tag title</param>
        public NumberOption(int levelDepth, int repeatPolicy, string separtors, string numberings, string levelTag1, string levelTag2, string levelTag3, string levelTag4, string levelTag5)
        {
            // The two lists are interleaved: symbol, then separator. E.g. numberings "1*A*1*a*1"
            // and separators ".*.*.*)*)" give "1.A.1.a)1)", which is Scheme5 with index 4. Surplus
            // separators are dropped, and a symbol with no separator gets none. Null arguments
            // throw.
            string scheme = string.Empty;
            string[] seprators = separtors.Split('*');
            string[] numbers = numberings.Split('*');
            for (int i = 0; i < numbers.Length; i++)
            {
                scheme += numbers[i].ToString();
                if (seprators.Length > i)
                {
                    scheme += seprators[i];
                }
            }

            // Exact, case-sensitive match; any other text gets index 7.
            switch (scheme)
            {
                case Scheme1:
                    SchemeIndex = 0; break;
                case Scheme2:
                    SchemeIndex = 1; break;
                case Scheme3:
                    SchemeIndex = 2; break;
                case Scheme4:
                    SchemeIndex = 3; break;
                case Scheme5:
                    SchemeIndex = 4; break;
                case Scheme6:
                    SchemeIndex = 5; break;
                case Scheme7:
                    SchemeIndex = 6; break;
                default:
                    SchemeIndex = 7; break; // customScheme的角标为7
            }
            SchemeItems = scheme.ToCharArray();

            LevelDepth = levelDepth;
            RepeatPolicy = repeatPolicy;
            LevelTags = new string[] { levelTag1, levelTag2, levelTag3, levelTag4, levelTag5 };
        }

        /// <summary>
        /// Change the numbering scheme head symbol number.
        /// </summary>
        /// <param name="firstChar">The scheme head symbol number.</param>
        public void ChangeFirstCharOfScheme(string firstChar)
        {
            // Only the first character is replaced. A null or empty firstChar throws. E.g. Scheme1
            // with "A" becomes Scheme2 (index 1), while "a" matches no built-in and gets 7.
            SchemeItems[0] = firstChar[0];
            switch (Scheme)
            {
                case Scheme1:
                    SchemeIndex = 0; break;
                case Scheme2:
                    SchemeIndex = 1; break;
                case Scheme3:
                    SchemeIndex = 2; break;
                case Scheme4:
                    SchemeIndex = 3; break;
                case Scheme5:
                    SchemeIndex = 4; break;
                case Scheme6:
                    SchemeIndex = 5; break;
                case Scheme7:
                    SchemeIndex = 6; break;
                default:
                    SchemeIndex = 7; break; // customScheme的角标为7
            }
        }

        /// <summary>
        /// To persistent in XML format.
        /// </summary>
        /// <returns>A XElement expression contains all such data.</returns>
        public System.Xml.Linq.XElement ToXmlElement()
        {
            // The same namespace serves as both application and core namespace here.
            XNamespace appNameSpace = "http://schemas.mapapp.example/MindV/Application/2009";
            XNamespace corNameSpace = "http://schemas.mapapp.example/MindV/Application/2009";

            return this.ToXmlElement(appNameSpace, corNameSpace);
        }

        /// <summary>
        /// To persistent in XML format.
        /// </summary>
        /// <param name="appNameSpace">The application namespace</param>
        /// <param name="corNameSpace">The core namespace</param>
        /// <returns>A XElement expression contains all such data.</returns>
        public System.Xml.Linq.XElement ToXmlElement(XNamespace appNameSpace, XNamespace corNameSpace)
        {
            string priNodeName = "http://schemas.mapapp.example/MindMV/Application/2009";

            if (appNameSpace == "http://schemas.mindjet.com/MindManager/Application/2003") // If save in .mmap
            {
                priNodeName = "http://schemas.mapapp.example/MindMV/Application/2009";
            }

            XNamespace priNodeNameSpace = priNodeName;

            // The Uri attribute repeats the namespace used for the prefixed attributes. Level
            // texts are written from level 5 down to 1, and Repeat is written as the enum's
            // integer.
            return new XElement(corNameSpace + "Custom",
                new XAttribute("Dirty", "0000000000000001"),
                new XAttribute("Uri", priNodeName),
                new XAttribute("Index", 0),
                new XAttribute(priNodeNameSpace + "Repeat", this.RepeatPolicy),
                new XAttribute(priNodeNameSpace + "Separators", this.Seprators),
                new XAttribute(priNodeNameSpace + "Numbering", this.Numberings),
                new XAttribute(priNodeNameSpace + "Level5Text", this.LevelTags[4]),
                new XAttribute(priNodeNameSpace + "Level4Text", this.LevelTags[3]),
                new XAttribute(priNodeNameSpace + "Level3Text", this.LevelTags[2]),
                new XAttribute(priNodeNameSpace + "Level2Text", this.LevelTags[1]),
                new XAttribute(priNodeNameSpace + "Level1Text", this.LevelTags[0]),
                new XAttribute(priNodeNameSpace + "Depth", LevelDepth));
        }
    }
}
