/*
 * Defines two WCF data contracts carrying a map's edited title, description and tags plus the
 * account's interface language; MapPropertyChange132 adds ClassIDs for the map's categories.
 */
using System.Runtime.Serialization;

namespace Dradefen.MindMap.Component
{
    /// <summary>
    /// The namespace and member names form the wire contract, so renaming a property or the
    /// namespace changes what the service receives.
    /// </summary>
    [DataContract(Namespace = "http://editservice.example/editactions")]
    public class MapPropertyChange
    {

        /// <summary>
        /// 当前帐户界面语言
        /// </summary>
        [DataMember]
        public string Language { get; set; }
        /// <summary>
        /// 修改后的Map的标题
        /// </summary>
        [DataMember]
        public string Title { set; get; }

        /// <summary>
        /// 修改后的Map的描述
        /// </summary>
        [DataMember]
        public string Description { set; get; }

        /// <summary>
        /// 修改后的Map的标签
        /// </summary>
        [DataMember]
        public string Tags { set; get; }


        /// <summary>
        /// Leaves every member null, and callers set the properties one by one.
        /// </summary>
        public MapPropertyChange()
        {
        }

        public MapPropertyChange(string language, string title, string description, string tags)
        {
            Language = language;
            Title = title;
            Description = description;
            Tags = tags;
        }
    }

    /// <summary>
    /// Shares the namespace of MapPropertyChange; the two contracts are told apart by their class
    /// names, which serve as default contract names.
    /// </summary>
    [DataContract(Namespace = "http://editservice.example/editactions")]
    public class MapPropertyChange132
    {

        /// <summary>
        /// 当前帐户界面语言
        /// </summary>
        [DataMember]
        public string Language { get; set; }
        /// <summary>
        /// 修改后的Map的标题
        /// </summary>
        [DataMember]
        public string Title { set; get; }

        /// <summary>
        /// 修改后的Map的描述
        /// </summary>
        [DataMember]
        public string Description { set; get; }

        /// <summary>
        /// 修改后的Map的标签
        /// </summary>
        [DataMember]
        public string Tags { set; get; }

        /// <summary>
        /// 修改后的Map的分类
        /// </summary>
        [DataMember]
        public string ClassIDs { set; get; }

        public MapPropertyChange132()
        {
        }

        /// <summary>
        /// Copies each argument unchanged into the matching property, ClassIDs included.
        /// </summary>
        public MapPropertyChange132(string language, string title, string description, string tags, string classIDs)
        {
            Language = language;
            Title = title;
            Description = description;
            Tags = tags;
            ClassIDs = classIDs;
        }
    }
}
