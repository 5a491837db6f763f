/*
 * Describes an image or other media attached to a thought, as a data contract. One constructor
 * fills the image fields and sets the media type to 0. The other fills the media source, size and
 * type from a Uri. Every value stays writable through its property, so both groups can be filled
 * on one object.
 */
using System;
using System.Runtime.Serialization;

namespace Dradefen.MindMap.Component
{
    [DataContractAttribute(Name = "ThoughtMedia", Namespace = "http://editor-service.example/editactions")]
    public class ThoughtMedia
    {
        private double thoughtImageSizeWidth;
        private double thoughtImageSizeHeight;
        private string thoughtImageFileName;
        private string thoughtImageIsoFileName; 
        private string thoughtImageSourceUri; 
        private string thoughtMediaSourceUri; 
        private double thoughtMediaSizeWidth; 
        private double thoughtMediaSizeHeight; 
        /// <summary>
        /// The image constructor stores 0 here. Any other value comes from the media constructor's
        /// caller, and nothing in this class interprets it.
        /// </summary>
        private int thoughtMultiMediaType;


        /// <summary>
        /// Leaves every string null and every number zero until properties are set.
        /// </summary>
        public ThoughtMedia()
        {
        }

        /// <summary>
        /// Fills only the image fields and stores the strings as given. The media source stays null
        /// and the media sizes stay zero.
        /// </summary>
        public ThoughtMedia(double imageSizeWidth, double imageSizeHeight, string fileName, string isoFileName, string sourceUri)
        {
            this.ThoughtImageSizeWidth = imageSizeWidth;
            this.ThoughtImageSizeHeight = imageSizeHeight;
            this.ThoughtImageFileName = fileName;
            this.ThoughtImageIsoFileName = isoFileName;
            this.ThoughtImageSourceUri = sourceUri;
            this.ThoughtMultiMediaType = 0;
        }

        /// <summary>
        /// Fills only the media fields. Every image field stays null or zero.
        /// </summary>
        public ThoughtMedia(Uri mediaSource, double mediaSizeWidth, double mediaSizeHeight, int mediaType)
        {
           
                this.ThoughtMultiMediaType = mediaType;
           
               // A null source becomes an empty string, not null. A relative Uri would make
               // AbsoluteUri throw InvalidOperationException. An absolute one is stored in its
               // full string form.
               if (mediaSource == null) 
                {
                    this.ThoughtMediaSourceUri = "";
                }
                else
                {
                    this.ThoughtMediaSourceUri = mediaSource.AbsoluteUri;
                }
            
               // The sizes are stored unchecked, so zero or negative values pass through.
               this.ThoughtMediaSizeWidth = mediaSizeWidth;
            
                this.ThoughtMediaSizeHeight = mediaSizeHeight;
        }

        [DataMemberAttribute]
        public double ThoughtImageSizeWidth
        {
            set { this.thoughtImageSizeWidth = value; } get { return this.thoughtImageSizeWidth; }
        }
        [DataMemberAttribute]
        public double ThoughtImageSizeHeight
        {
            set { this.thoughtImageSizeHeight = value; } get { return this.thoughtImageSizeHeight; }
        }
        [DataMemberAttribute]
        public string ThoughtImageFileName
        {
            set { this.thoughtImageFileName = value; } get { return this.thoughtImageFileName; }
        }
        [DataMemberAttribute]
        public string ThoughtImageIsoFileName
        {
            set { this.thoughtImageIsoFileName = value; } get { return this.thoughtImageIsoFileName; }
        }
        [DataMemberAttribute]
        public string ThoughtImageSourceUri
        {
            set { this.thoughtImageSourceUri = value; } get { return this.thoughtImageSourceUri; }
        }
        [DataMemberAttribute]
        public string ThoughtMediaSourceUri
        {
            get { return this.thoughtMediaSourceUri; }
            set { this.thoughtMediaSourceUri = value; }
        }
        [DataMemberAttribute]
        public double ThoughtMediaSizeWidth
        {
            get { return this.thoughtMediaSizeWidth; }
            set { this.thoughtMediaSizeWidth = value; }
        }
        [DataMemberAttribute]
        public double ThoughtMediaSizeHeight
        {
            get { return this.thoughtMediaSizeHeight; }
            set { this.thoughtMediaSizeHeight = value; }
        }
        [DataMemberAttribute]
        public int ThoughtMultiMediaType
        {
            get { return this.thoughtMultiMediaType; }
            set { this.thoughtMultiMediaType = value; }
        }
    }
}
