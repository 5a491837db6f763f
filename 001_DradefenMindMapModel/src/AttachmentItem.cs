/*
 * Describes one attached file. The caller supplies the placement, OId, original name and size. The
 * constructor fills JetOId from MindMap.Component.Utility.GetNextItemId and BinFileName from a new
 * GUID string.
 */
using System;

namespace Dradefen.MindMap.Model
{
   public class AttachmentItem
   {
       public string OId
       {
           get;
           set;
       }

       public string JetOId
       {
           get;
           set;
       }

       public string OriginalFileName
       {
           get;
           set;
       }

       public long FileSize
       {
           get;
           set;
       }

       public AttachmentPlacement Placement
       {
           get;
           set;
       }

       public string BinFileName
       {
           get;
           set;
       }

       public AttachmentItem(AttachmentPlacement placeMent, string OId, string originalFileName, long fileSzie)
       {
           this.OId = OId;
           this.JetOId = MindMap.Component.Utility.GetNextItemId();
           this.OriginalFileName = originalFileName;
           this.FileSize = fileSzie;
           // Guid.NewGuid gives a new value on each call, so two items built from identical
           // arguments still get different BinFileName values.
           this.BinFileName = Guid.NewGuid().ToString();
           this.Placement = placeMent;
       }
   }
}
