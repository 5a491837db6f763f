/*
 * Base data contract for one edit to a mind map, serialized with DataContractSerializer under a
 * fixed contract namespace. The KnownType list lets the serializer accept each listed type
 * wherever an EditAction or an object member is declared. An action carries map and topic ids,
 * site, user and nickname, file version and edition counters, a group number, its type and target,
 * and a direction.
 */
using System;
using System.Runtime.Serialization;
using Dradefen.MindMap.Component.ReportErrorService;

namespace Dradefen.MindMap.Component {
	[DataContract(Namespace = "http://schemas.example/editactions")]
	[KnownType(typeof(EditActionTopic))]
	[KnownType(typeof(EditActionTopicAdd))]
	[KnownType(typeof(EditActionTopicRelativeAdd))]
	[KnownType(typeof(EditActionTopicPaste))]
	[KnownType(typeof(EditActionReOrder))]
	[KnownType(typeof(EditActionTopicCollapseExpand))]
	[KnownType(typeof(EditActionTopicCut))]
	[KnownType(typeof(EditActionTopicFill))]
	[KnownType(typeof(EditActionTopicFormat))]
	[KnownType(typeof(EditActionTopicNote))]
	[KnownType(typeof(EditActionTopicNoteNew))]
	[KnownType(typeof(EditActionTopicMediaSize))]
	[KnownType(typeof(EditActionTopicMultiMedia))]
	[KnownType(typeof(EditActionTopicBorderColor))]
	[KnownType(typeof(EditActionTopicPosition))]
	[KnownType(typeof(EditActionTopicParent))]
	[KnownType(typeof(EditActionNumbering))]
	[KnownType(typeof(EditActionRelation))]
	[KnownType(typeof(EditActionMapLayout))]
	[KnownType(typeof(EditActionMap))]
	[KnownType(typeof(EditActionMapScale))]
	[KnownType(typeof(EditActionMapTopicLevel))]
	[KnownType(typeof(EditActionMapTheme))]
	[KnownType(typeof(EditActionMapFill))]
	[KnownType(typeof(EditActionMapProperty))]
	[KnownType(typeof(EditActionMapProperty132))]
	[KnownType(typeof(BackgroundFill))]
	[KnownType(typeof(TopicBorderColor))]
	[KnownType(typeof(MapPropertyChange))]
	[KnownType(typeof(MapPropertyChange132))]
	[KnownType(typeof(ThoughtMedia))]
	[KnownType(typeof(NumberingInfo))]
	[KnownType(typeof(Dradefen.MindMap.Component.ReportErrorService.ActionType))]
	[KnownType(typeof(Dradefen.MindMap.Component.ReportErrorService.ActionTarget))]
	public class EditAction {
		// DataContractSerializer does not run constructors, so on load every field comes only from
		// the serialized data. Used directly, this constructor leaves ID and TopicOID null.
		public EditAction() {
		}
		// Gives the action a new GUID string ID and an empty, non-null TopicOID, with the Normal
		// direction. MapOID, user, site and edition fields keep their defaults of null or 0.
		public EditAction(ActionType actionType, ActionTarget actionTarget, long actionGroup) {
			ID = Guid.NewGuid().ToString();
			ActionGroup = actionGroup;
			ActionTarget = actionTarget;
			ActionType = actionType;
			TopicOID = "";
			EditActionDirection = EditActionDirection.Normal;
		}

		// Only members marked DataMember are serialized, which here covers every property.
		[DataMember]
		public string ID { get; set; }
		[DataMember]
		public string MapOID { get; set; }
		[DataMember]
		public string TopicOID { get; set; }
		[DataMember]
		public int SiteID { get; set; }
		[DataMember]
		public int UserID { get; set; }
		[DataMember]
		public string NickName { get; set; }
		[DataMember]
		public int FileVersion { get; set; }
		[DataMember]
		public long ClientEditionID { get; set; }
		[DataMember]
		public long GlobalEditionID { get; set; }
		[DataMember]
		public long ClientDisasterID { get; set; }
		[DataMember]
		public long ActionGroup { get; set; }
		[DataMember]
		public ActionType ActionType { get; set; }
		[DataMember]
		public ActionTarget ActionTarget { get; set; }
		[DataMember]
		public EditActionDirection EditActionDirection { get; set; }

		// Replaces ID with a fresh GUID string and keeps all other fields, so the action no longer
		// matches its previous ID.
		public void ResetEditActionID() {
			ID = Guid.NewGuid().ToString();
		}
	}
}
