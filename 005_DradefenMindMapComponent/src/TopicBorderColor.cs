/*
 * Links a border color string to a thought by its ID and flags whether the border brush is dirty.
 * As a data contract, all three members serialize through their properties.
 */
using System.Runtime.Serialization;

namespace Dradefen.MindMap.Component
{
    [DataContractAttribute(Namespace = "http://editor-service.example/editactions")]
    public class TopicBorderColor
    {
        private string thoughtOID; 
        private string borderColor;
        /// <summary>
        /// Starts false. No code here sets it, so callers decide when to flag and clear it.
        /// </summary>
        private bool isBorderBrushDirty;

        public TopicBorderColor()
        {
        }
       
        [DataMemberAttribute]
        public string ThoughtOID
        {
            get { return this.thoughtOID; }
            set { this.thoughtOID = value; }
        }

        [DataMemberAttribute]
        public string BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        [DataMemberAttribute]
        public bool IsBorderBrushDirty
        {
            get { return this.isBorderBrushDirty; }
            set { this.isBorderBrushDirty = value; }
        }
    }
}
