/*
 * Data-contract enums for what an edit did (add, delete, modify) and what it touched (map, topic,
 * relation).
 */
namespace Dradefen.MindMap.Component.ReportErrorService {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// EnumMember makes each member serialize by its name, so renaming a member breaks the
    /// exchange; the explicit numbers fix only the int values.
    /// </summary>
    [DataContractAttribute(Name="ActionType", Namespace="http://schemas.datacontract.org/2004/07/Dradefen.MindMap.Web.Business")]
    public enum ActionType : int {
        
        [EnumMemberAttribute()]
        Add = 0,
        
        [EnumMemberAttribute()]
        Delete = 1,
        
        [EnumMemberAttribute()]
        Modify = 2,
    }
    
    [DataContractAttribute(Name="ActionTarget", Namespace="http://schemas.datacontract.org/2004/07/Dradefen.MindMap.Web.Business")]
    public enum ActionTarget : int {
        
        [EnumMemberAttribute()]
        Map = 0,
        
        [EnumMemberAttribute()]
        Topic = 1,
        
        [EnumMemberAttribute()]
        Relation = 2,
    }
}
