using System;
using System.ComponentModel;

namespace RepeatsAppService.Models.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HowDidYouHearParent", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class HowDidYouHearParent : RepeatsAppService.Models.Data.HowDidYouHear {
        
        private System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HowDidYouHear> ChildrenField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RepeatsAppService.Models.Data.HowDidYouHear> Children {
            get {
                return this.ChildrenField;
            }
            set {
                if ((object.ReferenceEquals(this.ChildrenField, value) != true)) {
                    this.ChildrenField = value;
                    this.RaisePropertyChanged("Children");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HowDidYouHear", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RepeatsAppService.Models.Data.HowDidYouHearParent))]
    public class HowDidYouHear : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string HowDidYouHearAboutUsTextField;
        
        private int MappingIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HowDidYouHearAboutUsText {
            get {
                return this.HowDidYouHearAboutUsTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HowDidYouHearAboutUsTextField, value) != true)) {
                    this.HowDidYouHearAboutUsTextField = value;
                    this.RaisePropertyChanged("HowDidYouHearAboutUsText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MappingId {
            get {
                return this.MappingIdField;
            }
            set {
                if ((this.MappingIdField.Equals(value) != true)) {
                    this.MappingIdField = value;
                    this.RaisePropertyChanged("MappingId");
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
