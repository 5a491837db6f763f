namespace Dradefen.MindMap.Component.ReportErrorService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileAcessRight", Namespace="http://schemas.datacontract.org/2004/07/Dradefen.MindMap.Web.Business")]
    public class FileAcessRight : object, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AccountPrivateFolderIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanDeleteMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanModifyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanReadAndViewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CurrentGroupUploadSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CurrentUploadNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CurrentUploadSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EncrypedSilverlightPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpireDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FileIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long GroupUploadSizeLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IpAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGroupLeaderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGroupMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGuestFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMapEncryptedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSharedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long LeaderGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeaderGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewSilverlightPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UploadNumberLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UploadSizeLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AccountPrivateFolderID {
            get {
                return this.AccountPrivateFolderIDField;
            }
            set {
                if ((this.AccountPrivateFolderIDField.Equals(value) != true)) {
                    this.AccountPrivateFolderIDField = value;
                    this.RaisePropertyChanged("AccountPrivateFolderID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                if ((this.AccountTypeField.Equals(value) != true)) {
                    this.AccountTypeField = value;
                    this.RaisePropertyChanged("AccountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanDeleteMap {
            get {
                return this.CanDeleteMapField;
            }
            set {
                if ((this.CanDeleteMapField.Equals(value) != true)) {
                    this.CanDeleteMapField = value;
                    this.RaisePropertyChanged("CanDeleteMap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanModify {
            get {
                return this.CanModifyField;
            }
            set {
                if ((this.CanModifyField.Equals(value) != true)) {
                    this.CanModifyField = value;
                    this.RaisePropertyChanged("CanModify");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanReadAndView {
            get {
                return this.CanReadAndViewField;
            }
            set {
                if ((this.CanReadAndViewField.Equals(value) != true)) {
                    this.CanReadAndViewField = value;
                    this.RaisePropertyChanged("CanReadAndView");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CurrentGroupUploadSize {
            get {
                return this.CurrentGroupUploadSizeField;
            }
            set {
                if ((this.CurrentGroupUploadSizeField.Equals(value) != true)) {
                    this.CurrentGroupUploadSizeField = value;
                    this.RaisePropertyChanged("CurrentGroupUploadSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentUploadNumber {
            get {
                return this.CurrentUploadNumberField;
            }
            set {
                if ((this.CurrentUploadNumberField.Equals(value) != true)) {
                    this.CurrentUploadNumberField = value;
                    this.RaisePropertyChanged("CurrentUploadNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CurrentUploadSize {
            get {
                return this.CurrentUploadSizeField;
            }
            set {
                if ((this.CurrentUploadSizeField.Equals(value) != true)) {
                    this.CurrentUploadSizeField = value;
                    this.RaisePropertyChanged("CurrentUploadSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncrypedSilverlightPassword {
            get {
                return this.EncrypedSilverlightPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.EncrypedSilverlightPasswordField, value) != true)) {
                    this.EncrypedSilverlightPasswordField = value;
                    this.RaisePropertyChanged("EncrypedSilverlightPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpireDate {
            get {
                return this.ExpireDateField;
            }
            set {
                if ((this.ExpireDateField.Equals(value) != true)) {
                    this.ExpireDateField = value;
                    this.RaisePropertyChanged("ExpireDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FileID {
            get {
                return this.FileIDField;
            }
            set {
                if ((this.FileIDField.Equals(value) != true)) {
                    this.FileIDField = value;
                    this.RaisePropertyChanged("FileID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long GroupUploadSizeLimit {
            get {
                return this.GroupUploadSizeLimitField;
            }
            set {
                if ((this.GroupUploadSizeLimitField.Equals(value) != true)) {
                    this.GroupUploadSizeLimitField = value;
                    this.RaisePropertyChanged("GroupUploadSizeLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IpAddress {
            get {
                return this.IpAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IpAddressField, value) != true)) {
                    this.IpAddressField = value;
                    this.RaisePropertyChanged("IpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGroupLeader {
            get {
                return this.IsGroupLeaderField;
            }
            set {
                if ((this.IsGroupLeaderField.Equals(value) != true)) {
                    this.IsGroupLeaderField = value;
                    this.RaisePropertyChanged("IsGroupLeader");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGroupMember {
            get {
                return this.IsGroupMemberField;
            }
            set {
                if ((this.IsGroupMemberField.Equals(value) != true)) {
                    this.IsGroupMemberField = value;
                    this.RaisePropertyChanged("IsGroupMember");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGuestFile {
            get {
                return this.IsGuestFileField;
            }
            set {
                if ((this.IsGuestFileField.Equals(value) != true)) {
                    this.IsGuestFileField = value;
                    this.RaisePropertyChanged("IsGuestFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMapEncrypted {
            get {
                return this.IsMapEncryptedField;
            }
            set {
                if ((this.IsMapEncryptedField.Equals(value) != true)) {
                    this.IsMapEncryptedField = value;
                    this.RaisePropertyChanged("IsMapEncrypted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                if ((this.IsSharedField.Equals(value) != true)) {
                    this.IsSharedField = value;
                    this.RaisePropertyChanged("IsShared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long LeaderGroupID {
            get {
                return this.LeaderGroupIDField;
            }
            set {
                if ((this.LeaderGroupIDField.Equals(value) != true)) {
                    this.LeaderGroupIDField = value;
                    this.RaisePropertyChanged("LeaderGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeaderGroupName {
            get {
                return this.LeaderGroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LeaderGroupNameField, value) != true)) {
                    this.LeaderGroupNameField = value;
                    this.RaisePropertyChanged("LeaderGroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewSilverlightPassword {
            get {
                return this.NewSilverlightPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.NewSilverlightPasswordField, value) != true)) {
                    this.NewSilverlightPasswordField = value;
                    this.RaisePropertyChanged("NewSilverlightPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UploadNumberLimit {
            get {
                return this.UploadNumberLimitField;
            }
            set {
                if ((this.UploadNumberLimitField.Equals(value) != true)) {
                    this.UploadNumberLimitField = value;
                    this.RaisePropertyChanged("UploadNumberLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UploadSizeLimit {
            get {
                return this.UploadSizeLimitField;
            }
            set {
                if ((this.UploadSizeLimitField.Equals(value) != true)) {
                    this.UploadSizeLimitField = value;
                    this.RaisePropertyChanged("UploadSizeLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
