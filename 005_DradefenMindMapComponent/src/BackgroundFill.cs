/*
 * Holds a mind map background fill as a data contract: a color string, an image source URI, an iso
 * file name, an image transparency value and a dirty flag. Each property marked DataMember is
 * written and read by DataContractSerializer. The properties store and return their fields as
 * given, with no checks, so null strings and any double value are kept unchanged.
 */
using System.Runtime.Serialization;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// The contract namespace is part of the serialized XML, so changing it stops previously saved
    /// data from matching this type.
    /// </summary>
    [DataContract(Namespace = "http://service.example/editactions")]
    public class BackgroundFill
    {
        private string _fileColor;
        private string _imageSourceUri;
        private string _isoFileName;
        private double _imageTransparent;
        private bool _isBackgroundFillDirty;

        /// <summary>
        /// Leaves both strings and the file name null, the transparency 0 and the dirty flag false,
        /// the values the serializer starts from.
        /// </summary>
        public BackgroundFill()
        {
        }

        /// <summary>
        /// Assigns through the properties, so any logic later added to the setters also runs here.
        /// </summary>
        public BackgroundFill(string fileColor, string imageSourceUri, string isoFileName, double imageTransparent, bool isBackgroundFillDirty)
        {
            FileColor = fileColor;
            ImageSourceUri = imageSourceUri;
            IsoFileName = isoFileName;
            ImageTransparent = imageTransparent;
            IsBackgoundFillDirty = isBackgroundFillDirty;
        }

        [DataMember]
        public string FileColor
        {
            get
            {
                return _fileColor;
            }
            set
            {
                _fileColor = value;
            }
        }

        [DataMember]
        public string ImageSourceUri
        {
            get
            {
                return _imageSourceUri;
            }
            set
            {
                _imageSourceUri = value;
            }
        }

        [DataMember]
        public string IsoFileName
        {
            get
            {
                return _isoFileName;
            }
            set
            {
                _isoFileName = value;
            }
        }

        [DataMember]
        public double ImageTransparent
        {
            get
            {
                return _imageTransparent;
            }
            set
            {
                _imageTransparent = value;
            }
        }

        /// <summary>
        /// The serialized member name comes from the property name as spelled here, so renaming it
        /// changes the saved data.
        /// </summary>
        [DataMember]
        public bool IsBackgoundFillDirty
        {
            get
            {
                return _isBackgroundFillDirty;
            }
            set
            {
                _isBackgroundFillDirty = value;
            }
        }
    }
}
