/*
 * Keeps one owner's attachment items in a list that AttacheMentGroup creates on first read, so
 * callers can add to it without a null check. The group's Placement is taken from its first item
 * and is None while the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dradefen.MindMap.Model
{
    public class Attachment
    {
        private List<AttachmentItem> attacheMentGroup;
        public AttachmentPlacement Placement
        {
            get
            {
                if (this.AttacheMentGroup != null)
                {
                    if (this.AttacheMentGroup.Count < 1)
                    {
                        return AttachmentPlacement.None;
                    }
                    else
                    {
                        // Only the first item is read, so items with mixed placements report the
                        // first item's placement.
                        return this.AttacheMentGroup[0].Placement;
                    }
                }
                else
                {
                    return AttachmentPlacement.None;
                }
            }
        }
        public List<AttachmentItem> AttacheMentGroup
        {
            get
            {
                if (attacheMentGroup == null)
                {
                    attacheMentGroup = new List<AttachmentItem>();
                }
                return attacheMentGroup;
            }
        }
    }
}
