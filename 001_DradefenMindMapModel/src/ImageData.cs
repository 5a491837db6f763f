using System;
using System.Windows;

namespace Dradefen.MindMap.Model
{
    public class ImageData
    {
        public double Transparency { get; set; }
        public string Uri { get; set; }
        public ImageData()
        {
            // Transparency starts at 1. Uri starts as a non-null string.
            Transparency = 1;
            Uri = "";
        }
    }
}
