/*
 * Carries one batch of edit actions with its total count, an undo flag and the lowest and highest
 * undo client edit action IDs. It is a data contract, so a DataContractSerializer reads and writes
 * each marked property, and it has no logic beyond storing the values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Dradefen.MindMap.Component
{
    [DataContractAttribute(Name = "ReturnEditActions", Namespace = "http://editor-service.example/editactions")]
    public class ReturnEditActions
    {
        private List<EditAction> editActions;
        private int totalEditActions;
        private bool undoFlag;
        private long minUndoClientEditActionID;
        private long maxUndoClientEditActionID;
        public ReturnEditActions() {}
        [DataMemberAttribute]
        public List<EditAction> EditActions
        {
            // When the field is unset, the first read creates an empty list, so callers can add
            // without a null check. After null is assigned, the next read creates a new list.
            get { return this.editActions ?? (this.editActions = new List<EditAction>()); }
            set { this.editActions = value;}
        }
         
        [DataMemberAttribute]
        public int TotalEditActions
        {
            set { this.totalEditActions = value; } get { return this.totalEditActions; }
        }
         
        [DataMemberAttribute]
        public Boolean UndoFlag { set { this.undoFlag = value; } get { return this.undoFlag; } }
        [DataMemberAttribute]
        public long MinUndoClientEditActionID { set { this.minUndoClientEditActionID = value; } get { return this.minUndoClientEditActionID; } }
         
        [DataMemberAttribute]
        public long MaxUndoClientEditActionID { set { this.maxUndoClientEditActionID = value; } get { return this.maxUndoClientEditActionID; } }
    }

}
