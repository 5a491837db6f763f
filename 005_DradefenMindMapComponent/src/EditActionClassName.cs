/*
 * Data contract that wraps a single Name string and uses the same contract namespace as
 * EditAction.
 */
using System.Runtime.Serialization;

namespace Dradefen.MindMap.Component {
    [DataContract(Namespace = "http://schemas.example/editactions")]
	public class EditActionClassName {
		public EditActionClassName() {
		}
		public EditActionClassName(string name) {
			Name = name;
		}
		[DataMember]
		public string Name { get; set; }
	}
}
