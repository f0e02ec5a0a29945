using System;
using System.ComponentModel;

namespace RepeatsAppService.Models.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Alert", Namespace="http://schemas.datacontract.org/2004/07/RepeatsAppService.Models.Data")]
    public class Alert : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ActionField;
        
        private AlertGroup AlertGroupField;
        
        private int AlertIdField;
        
        private AlertPlatform AlertPlatformField;
        
        private AlertSeverity AlertSeverityField;
        
        private string HeaderField;
        
        private bool IsActionURLField;
        
        private string SubTextField;
        
        private string TrackingEventField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Action {
            get {
                return this.ActionField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionField, value) != true)) {
                    this.ActionField = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AlertGroup AlertGroup {
            get {
                return this.AlertGroupField;
            }
            set {
                if ((this.AlertGroupField.Equals(value) != true)) {
                    this.AlertGroupField = value;
                    this.RaisePropertyChanged("AlertGroup");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AlertId {
            get {
                return this.AlertIdField;
            }
            set {
                if ((this.AlertIdField.Equals(value) != true)) {
                    this.AlertIdField = value;
                    this.RaisePropertyChanged("AlertId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AlertPlatform AlertPlatform {
            get {
                return this.AlertPlatformField;
            }
            set {
                if ((this.AlertPlatformField.Equals(value) != true)) {
                    this.AlertPlatformField = value;
                    this.RaisePropertyChanged("AlertPlatform");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public AlertSeverity AlertSeverity {
            get {
                return this.AlertSeverityField;
            }
            set {
                if ((this.AlertSeverityField.Equals(value) != true)) {
                    this.AlertSeverityField = value;
                    this.RaisePropertyChanged("AlertSeverity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderField, value) != true)) {
                    this.HeaderField = value;
                    this.RaisePropertyChanged("Header");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActionURL {
            get {
                return this.IsActionURLField;
            }
            set {
                if ((this.IsActionURLField.Equals(value) != true)) {
                    this.IsActionURLField = value;
                    this.RaisePropertyChanged("IsActionURL");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SubText {
            get {
                return this.SubTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SubTextField, value) != true)) {
                    this.SubTextField = value;
                    this.RaisePropertyChanged("SubText");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackingEvent {
            get {
                return this.TrackingEventField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackingEventField, value) != true)) {
                    this.TrackingEventField = value;
                    this.RaisePropertyChanged("TrackingEvent");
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
