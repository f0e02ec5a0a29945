using System;
using System.ComponentModel;

namespace RepeatsAppService.Models.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityCredentials", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class SecurityCredentials : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string EncryptField;
        
        private System.Guid SessionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Encrypt {
            get {
                return this.EncryptField;
            }
            set {
                if ((object.ReferenceEquals(this.EncryptField, value) != true)) {
                    this.EncryptField = value;
                    this.RaisePropertyChanged("Encrypt");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Session {
            get {
                return this.SessionField;
            }
            set {
                if ((this.SessionField.Equals(value) != true)) {
                    this.SessionField = value;
                    this.RaisePropertyChanged("Session");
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
