/*
 * Declares the serializable records of map edits. Each record class derives from EditAction and
 * passes the action type, the action target and a long group number straight to the base
 * constructor. Three of them, the topic add, relative add and parent change records, also store
 * parent topic OIds as DataMember properties. The rest add no members, so the concrete class alone
 * tells which edit a record stands for. Every class uses the same DataContract namespace and takes
 * its contract name from its class name, so renaming a class or editing that namespace string
 * changes what the serializer expects.
 */
using System.Runtime.Serialization;
using Dradefen.MindMap.Component.ReportErrorService;

namespace Dradefen.MindMap.Component {
	public enum EditActionDirection {
		Normal
	}

	/// <summary>
	/// DataContractSerializer maps incoming records onto this class only when the contract name and
	/// namespace match on both sides.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicAdd : EditAction {
		/// <summary>
		/// The new parent OId is stored exactly as given, null included.
		/// </summary>
		public EditActionTopicAdd(ActionType actionType, ActionTarget actionTarget, long actionGroup, string newParentThoughtOId) : base(actionType, actionTarget, actionGroup) {
			NewParentThoughtOId = newParentThoughtOId;
		}
		/// <summary>
		/// The contract is opt-in, so without DataMember this property would be dropped from the
		/// serialized form.
		/// </summary>
		[DataMember]
		public string NewParentThoughtOId { get; set; }
	}

	/// <summary>
	/// Holds the same data as EditActionTopicAdd, a new parent OId, but is a separate contract, so
	/// the two kinds of add stay distinct after serialization.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicRelativeAdd : EditAction {
		public EditActionTopicRelativeAdd(ActionType actionType, ActionTarget actionTarget, long actionGroup, string newParentThoughtOId) : base(actionType, actionTarget, actionGroup) {
			NewParentThoughtOId = newParentThoughtOId;
		}
		[DataMember]
		public string NewParentThoughtOId { get; set; }
	}

	/// <summary>
	/// Keeps both the old and the new parent OId, so one record names where the topic was and where
	/// it went; both are stored as given.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicParent : EditAction {
		public EditActionTopicParent(ActionType actionType, ActionTarget actionTarget, long actionGroup, string newParentThoughtOId, string oldParentThoughtOId) : base(actionType, actionTarget, actionGroup) {
			NewParentThoughtOId = newParentThoughtOId;
			OldParentThoughtOId = oldParentThoughtOId;
		}
		/// <summary>
		/// Both OIds are DataMembers; if either were unmarked, that side would be lost on
		/// serialization.
		/// </summary>
		[DataMember]
		public string NewParentThoughtOId { get; set; }
		[DataMember]
		public string OldParentThoughtOId { get; set; }
	}

	/// <summary>
	/// From here on, no class adds members: each constructor only forwards type, target and group,
	/// and a serialized instance carries only what EditAction itself marks.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopic : EditAction {
		/// <summary>
		/// Nothing in these constructors ties a class to a particular ActionType or ActionTarget;
		/// the caller chooses both.
		/// </summary>
		public EditActionTopic(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicPaste : EditAction {
		public EditActionTopicPaste(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionReOrder : EditAction {
		public EditActionReOrder(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicCollapseExpand : EditAction {
		public EditActionTopicCollapseExpand(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicCut : EditAction {
		public EditActionTopicCut(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicFill : EditAction {
		public EditActionTopicFill(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicFormat : EditAction {
		public EditActionTopicFormat(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	/// <summary>
	/// EditActionTopicNote and EditActionTopicNoteNew are separate contracts, so they stay distinct
	/// even though neither carries data.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicNote : EditAction {
		public EditActionTopicNote(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicNoteNew : EditAction {
		public EditActionTopicNoteNew(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicMediaSize : EditAction {
		public EditActionTopicMediaSize(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicMultiMedia : EditAction {
		public EditActionTopicMultiMedia(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicBorderColor : EditAction {
		public EditActionTopicBorderColor(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionTopicPosition : EditAction {
		public EditActionTopicPosition(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionNumbering : EditAction {
		public EditActionNumbering(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	/// <summary>
	/// The constructor accepts any ActionTarget here, not only ActionTarget.Relation.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionRelation : EditAction {
		public EditActionRelation(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapLayout : EditAction {
		public EditActionMapLayout(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	/// <summary>
	/// EditActionMap and the map classes after it differ from the topic classes only by type; the
	/// target is still whatever the caller passes.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMap : EditAction {
		public EditActionMap(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapScale : EditAction {
		public EditActionMapScale(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapTopicLevel : EditAction {
		public EditActionMapTopicLevel(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapTheme : EditAction {
		public EditActionMapTheme(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapFill : EditAction {
		public EditActionMapFill(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapProperty : EditAction {
		public EditActionMapProperty(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}

	/// <summary>
	/// Has the same shape as EditActionMapProperty; the two are told apart only by their class and
	/// contract names.
	/// </summary>
	[DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionMapProperty132 : EditAction {
		public EditActionMapProperty132(ActionType actionType, ActionTarget actionTarget, long actionGroup) : base(actionType, actionTarget, actionGroup) {
		}
	}
}
