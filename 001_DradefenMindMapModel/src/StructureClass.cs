using System.Xml.Linq;
using Dradefen.MindMap.Model.Properties;
using Dradefen.MindMap.Component;

namespace Dradefen.MindMap.Model
{
    /// <summary>
    /// The Structure is of stucture type. It contains all the whole map topics' hierarchical information which is recorded in the outer XE.This class is used to save the root default format.
    /// </summary>
    public class StructureClass
    {
        /// <summary>
        /// Gets or sets the structure growth direction
        /// </summary>
        public string StructureGrowthDirection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use auto layout
        /// </summary>
        public bool UseAutoLayout { get; set; }

        /// <summary>
        /// Gets or sets the minimum main topics height
        /// </summary>
        public double MinimumMainTopicsHeight { get; set; }

        /// <summary>
        /// Gets or sets the main topic line width
        /// </summary>
        public double MainTopicLineWidth { get; set; }

        /// <summary>
        /// Initializes a new instance of the struct class.
        /// </summary>
        public StructureClass()
        {
            StructureGrowthDirection = "Automatic";
            UseAutoLayout = true;
            MinimumMainTopicsHeight = 40;
            // This is the single-precision 0.35 widened to double.
            MainTopicLineWidth = 0.3499999940395355d;
        }

        public XElement ToXmlElement(XNamespace appNameSpace, XNamespace priNameSpace, XNamespace corNameSpace, XElement standardStyleElement)
        {
            bool isMindManagerFormat = false;
            if (appNameSpace == "http://schemas.mindjet.com/MindManager/Application/2003") { isMindManagerFormat = true; }

            XElement structureElement = null;
            // .vmap always gets a newly built element.
            if (!isMindManagerFormat) // If save in .vmap
            {
                structureElement = new XElement(appNameSpace + "Structure",
                    new XAttribute("StructureGrowthDirection", StructureGrowthDirection),
                    new XAttribute("Dirty", "0000000000000001"),
                    new XAttribute("UseAutoLayout", UseAutoLayout),
                    new XAttribute("MinimumMainTopicsHeight", Utility.DToString(MinimumMainTopicsHeight)),
                    new XAttribute("MainTopicLineWidth", Utility.DToString(MainTopicLineWidth)));
            }
            else
            {
                // The caller's element is changed in place and returned. A null element is
                // returned as null. Otherwise it must already have all four attributes, because
                // each one is looked up and overwritten.
                structureElement = standardStyleElement;
                if (structureElement != null)
                {
                    structureElement.Attribute("StructureGrowthDirection").Value = "urn:mindjet:" + StructureGrowthDirection;
                    structureElement.Attribute("UseAutoLayout").Value = UseAutoLayout ? "true" : "false";
                    structureElement.Attribute("MinimumMainTopicsHeight").Value = Utility.DToString(MinimumMainTopicsHeight);
                    structureElement.Attribute("MainTopicLineWidth").Value = Utility.DToString(MainTopicLineWidth);
                }
            }

            return structureElement;
        }
    }
}
