#pragma warning disable 1591

namespace RepeatsAppService {
    
    
#if REPEATS_DUPLICATE_ATTRIBUTES // left out: the class attributes are kept once, on src/RepeatsAppService/RepeatsAppSrvClient.cs (CS0579 on a partial class)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
#endif
    public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<IRepeatsAppSrv>, IRepeatsAppSrv {
        
        public void CreateTokenAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginCreateTokenDelegate == null)) {
                this.onBeginCreateTokenDelegate = new BeginOperationDelegate(this.OnBeginCreateToken);
            }
            if ((this.onEndCreateTokenDelegate == null)) {
                this.onEndCreateTokenDelegate = new EndOperationDelegate(this.OnEndCreateToken);
            }
            if ((this.onCreateTokenCompletedDelegate == null)) {
                this.onCreateTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateTokenCompleted);
            }
            base.InvokeAsync(this.onBeginCreateTokenDelegate, new object[] {
                        sessionDetails}, this.onEndCreateTokenDelegate, this.onCreateTokenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginSplitOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int orderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSplitOrder(sessionDetails, orderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndSplitOrder(System.IAsyncResult result) {
            return base.Channel.EndSplitOrder(result);
        }
        
        private System.IAsyncResult OnBeginSplitOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            int orderId = ((int)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginSplitOrder(sessionDetails, orderId, callback, asyncState);
        }
        
        private object[] OnEndSplitOrder(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndSplitOrder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSplitOrderCompleted(object state) {
            if ((this.SplitOrderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SplitOrderCompleted(this, new SplitOrderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SplitOrderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int orderId) {
            this.SplitOrderAsync(sessionDetails, orderId, null);
        }
        
        public void SplitOrderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int orderId, object userState) {
            if ((this.onBeginSplitOrderDelegate == null)) {
                this.onBeginSplitOrderDelegate = new BeginOperationDelegate(this.OnBeginSplitOrder);
            }
            if ((this.onEndSplitOrderDelegate == null)) {
                this.onEndSplitOrderDelegate = new EndOperationDelegate(this.OnEndSplitOrder);
            }
            if ((this.onSplitOrderCompletedDelegate == null)) {
                this.onSplitOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSplitOrderCompleted);
            }
            base.InvokeAsync(this.onBeginSplitOrderDelegate, new object[] {
                        sessionDetails,
                        orderId}, this.onEndSplitOrderDelegate, this.onSplitOrderCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginCreateAccount(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAccount(sessionDetails, patientDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndCreateAccount(System.IAsyncResult result) {
            return base.Channel.EndCreateAccount(result);
        }
        
        private System.IAsyncResult OnBeginCreateAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.PatientDetails patientDetails = ((RepeatsAppService.Models.Data.PatientDetails)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginCreateAccount(sessionDetails, patientDetails, callback, asyncState);
        }
        
        private object[] OnEndCreateAccount(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndCreateAccount(result);
            return new object[] {
                    retVal};
        }

        private void OnCreateAccountCompleted(object state) {
            if ((this.CreateAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateAccountAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails) {
            this.CreateAccountAsync(sessionDetails, patientDetails, null);
        }
        
        public void CreateAccountAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, object userState) {
            if ((this.onBeginCreateAccountDelegate == null)) {
                this.onBeginCreateAccountDelegate = new BeginOperationDelegate(this.OnBeginCreateAccount);
            }
            if ((this.onEndCreateAccountDelegate == null)) {
                this.onEndCreateAccountDelegate = new EndOperationDelegate(this.OnEndCreateAccount);
            }
            if ((this.onCreateAccountCompletedDelegate == null)) {
                this.onCreateAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAccountCompleted);
            }
            base.InvokeAsync(this.onBeginCreateAccountDelegate, new object[] {
                        sessionDetails,
                        patientDetails}, this.onEndCreateAccountDelegate, this.onCreateAccountCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginRegisterProspectPatient(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterProspectPatient(sessionDetails, patientDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndRegisterProspectPatient(System.IAsyncResult result) {
            return base.Channel.EndRegisterProspectPatient(result);
        }
        
        private System.IAsyncResult OnBeginRegisterProspectPatient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.PatientDetails patientDetails = ((RepeatsAppService.Models.Data.PatientDetails)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginRegisterProspectPatient(sessionDetails, patientDetails, callback, asyncState);
        }
        
        private object[] OnEndRegisterProspectPatient(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndRegisterProspectPatient(result);
            return new object[] {
                    retVal};
        }

        private void OnRegisterProspectPatientCompleted(object state) {
            if ((this.RegisterProspectPatientCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterProspectPatientCompleted(this, new RegisterProspectPatientCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RegisterProspectPatientAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails) {
            this.RegisterProspectPatientAsync(sessionDetails, patientDetails, null);
        }
        
        public void RegisterProspectPatientAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.PatientDetails patientDetails, object userState) {
            if ((this.onBeginRegisterProspectPatientDelegate == null)) {
                this.onBeginRegisterProspectPatientDelegate = new BeginOperationDelegate(this.OnBeginRegisterProspectPatient);
            }
            if ((this.onEndRegisterProspectPatientDelegate == null)) {
                this.onEndRegisterProspectPatientDelegate = new EndOperationDelegate(this.OnEndRegisterProspectPatient);
            }
            if ((this.onRegisterProspectPatientCompletedDelegate == null)) {
                this.onRegisterProspectPatientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterProspectPatientCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterProspectPatientDelegate, new object[] {
                        sessionDetails,
                        patientDetails}, this.onEndRegisterProspectPatientDelegate, this.onRegisterProspectPatientCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetReminders(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReminders(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.ReminderResult IRepeatsAppSrv.EndGetReminders(System.IAsyncResult result) {
            return base.Channel.EndGetReminders(result);
        }
        
        private System.IAsyncResult OnBeginGetReminders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetReminders(sessionDetails, callback, asyncState);
        }
        
        private object[] OnEndGetReminders(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.ReminderResult retVal = ((IRepeatsAppSrv)(this)).EndGetReminders(result);
            return new object[] {
                    retVal};
        }

        private void OnGetRemindersCompleted(object state) {
            if ((this.GetRemindersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRemindersCompleted(this, new GetRemindersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRemindersAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetRemindersAsync(sessionDetails, null);
        }
        
        public void GetRemindersAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetRemindersDelegate == null)) {
                this.onBeginGetRemindersDelegate = new BeginOperationDelegate(this.OnBeginGetReminders);
            }
            if ((this.onEndGetRemindersDelegate == null)) {
                this.onEndGetRemindersDelegate = new EndOperationDelegate(this.OnEndGetReminders);
            }
            if ((this.onGetRemindersCompletedDelegate == null)) {
                this.onGetRemindersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRemindersCompleted);
            }
            base.InvokeAsync(this.onBeginGetRemindersDelegate, new object[] {
                        sessionDetails}, this.onEndGetRemindersDelegate, this.onGetRemindersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginAddEditReminder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Reminder reminderDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddEditReminder(sessionDetails, reminderDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndAddEditReminder(System.IAsyncResult result) {
            return base.Channel.EndAddEditReminder(result);
        }
        
        private System.IAsyncResult OnBeginAddEditReminder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.Reminder reminderDetails = ((RepeatsAppService.Models.Data.Reminder)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginAddEditReminder(sessionDetails, reminderDetails, callback, asyncState);
        }
        
        private object[] OnEndAddEditReminder(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndAddEditReminder(result);
            return new object[] {
                    retVal};
        }

        private void OnAddEditReminderCompleted(object state) {
            if ((this.AddEditReminderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddEditReminderCompleted(this, new AddEditReminderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddEditReminderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Reminder reminderDetails) {
            this.AddEditReminderAsync(sessionDetails, reminderDetails, null);
        }
        
        public void AddEditReminderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.Reminder reminderDetails, object userState) {
            if ((this.onBeginAddEditReminderDelegate == null)) {
                this.onBeginAddEditReminderDelegate = new BeginOperationDelegate(this.OnBeginAddEditReminder);
            }
            if ((this.onEndAddEditReminderDelegate == null)) {
                this.onEndAddEditReminderDelegate = new EndOperationDelegate(this.OnEndAddEditReminder);
            }
            if ((this.onAddEditReminderCompletedDelegate == null)) {
                this.onAddEditReminderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddEditReminderCompleted);
            }
            base.InvokeAsync(this.onBeginAddEditReminderDelegate, new object[] {
                        sessionDetails,
                        reminderDetails}, this.onEndAddEditReminderDelegate, this.onAddEditReminderCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginDeleteReminder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int reminderId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteReminder(sessionDetails, reminderId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndDeleteReminder(System.IAsyncResult result) {
            return base.Channel.EndDeleteReminder(result);
        }
        
        private System.IAsyncResult OnBeginDeleteReminder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            int reminderId = ((int)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginDeleteReminder(sessionDetails, reminderId, callback, asyncState);
        }
        
        private object[] OnEndDeleteReminder(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndDeleteReminder(result);
            return new object[] {
                    retVal};
        }

        private void OnDeleteReminderCompleted(object state) {
            if ((this.DeleteReminderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteReminderCompleted(this, new DeleteReminderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DeleteReminderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int reminderId) {
            this.DeleteReminderAsync(sessionDetails, reminderId, null);
        }
        
        public void DeleteReminderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, int reminderId, object userState) {
            if ((this.onBeginDeleteReminderDelegate == null)) {
                this.onBeginDeleteReminderDelegate = new BeginOperationDelegate(this.OnBeginDeleteReminder);
            }
            if ((this.onEndDeleteReminderDelegate == null)) {
                this.onEndDeleteReminderDelegate = new EndOperationDelegate(this.OnEndDeleteReminder);
            }
            if ((this.onDeleteReminderCompletedDelegate == null)) {
                this.onDeleteReminderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteReminderCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteReminderDelegate, new object[] {
                        sessionDetails,
                        reminderId}, this.onEndDeleteReminderDelegate, this.onDeleteReminderCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetReminderCycleOptions(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReminderCycleOptions(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.ReminderCycleResults IRepeatsAppSrv.EndGetReminderCycleOptions(System.IAsyncResult result) {
            return base.Channel.EndGetReminderCycleOptions(result);
        }
        
        private System.IAsyncResult OnBeginGetReminderCycleOptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetReminderCycleOptions(sessionDetails, callback, asyncState);
        }
        
        private object[] OnEndGetReminderCycleOptions(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.ReminderCycleResults retVal = ((IRepeatsAppSrv)(this)).EndGetReminderCycleOptions(result);
            return new object[] {
                    retVal};
        }

        private void OnGetReminderCycleOptionsCompleted(object state) {
            if ((this.GetReminderCycleOptionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReminderCycleOptionsCompleted(this, new GetReminderCycleOptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReminderCycleOptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetReminderCycleOptionsAsync(sessionDetails, null);
        }
        
        public void GetReminderCycleOptionsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetReminderCycleOptionsDelegate == null)) {
                this.onBeginGetReminderCycleOptionsDelegate = new BeginOperationDelegate(this.OnBeginGetReminderCycleOptions);
            }
            if ((this.onEndGetReminderCycleOptionsDelegate == null)) {
                this.onEndGetReminderCycleOptionsDelegate = new EndOperationDelegate(this.OnEndGetReminderCycleOptions);
            }
            if ((this.onGetReminderCycleOptionsCompletedDelegate == null)) {
                this.onGetReminderCycleOptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReminderCycleOptionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetReminderCycleOptionsDelegate, new object[] {
                        sessionDetails}, this.onEndGetReminderCycleOptionsDelegate, this.onGetReminderCycleOptionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginUpdatePatientReminderCycle(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.ReminderCycleOption cycle, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdatePatientReminderCycle(sessionDetails, cycle, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult IRepeatsAppSrv.EndUpdatePatientReminderCycle(System.IAsyncResult result) {
            return base.Channel.EndUpdatePatientReminderCycle(result);
        }
        
        private System.IAsyncResult OnBeginUpdatePatientReminderCycle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.ReminderCycleOption cycle = ((RepeatsAppService.Models.Data.ReminderCycleOption)(inValues[1]));
            return ((IRepeatsAppSrv)(this)).BeginUpdatePatientReminderCycle(sessionDetails, cycle, callback, asyncState);
        }
        
        private object[] OnEndUpdatePatientReminderCycle(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((IRepeatsAppSrv)(this)).EndUpdatePatientReminderCycle(result);
            return new object[] {
                    retVal};
        }

        private void OnUpdatePatientReminderCycleCompleted(object state) {
            if ((this.UpdatePatientReminderCycleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdatePatientReminderCycleCompleted(this, new UpdatePatientReminderCycleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdatePatientReminderCycleAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.ReminderCycleOption cycle) {
            this.UpdatePatientReminderCycleAsync(sessionDetails, cycle, null);
        }
        
        public void UpdatePatientReminderCycleAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.ReminderCycleOption cycle, object userState) {
            if ((this.onBeginUpdatePatientReminderCycleDelegate == null)) {
                this.onBeginUpdatePatientReminderCycleDelegate = new BeginOperationDelegate(this.OnBeginUpdatePatientReminderCycle);
            }
            if ((this.onEndUpdatePatientReminderCycleDelegate == null)) {
                this.onEndUpdatePatientReminderCycleDelegate = new EndOperationDelegate(this.OnEndUpdatePatientReminderCycle);
            }
            if ((this.onUpdatePatientReminderCycleCompletedDelegate == null)) {
                this.onUpdatePatientReminderCycleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatePatientReminderCycleCompleted);
            }
            base.InvokeAsync(this.onBeginUpdatePatientReminderCycleDelegate, new object[] {
                        sessionDetails,
                        cycle}, this.onEndUpdatePatientReminderCycleDelegate, this.onUpdatePatientReminderCycleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IRepeatsAppSrv.BeginGetPatientReminderCycle(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPatientReminderCycle(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.PatientReminderCycleResult IRepeatsAppSrv.EndGetPatientReminderCycle(System.IAsyncResult result) {
            return base.Channel.EndGetPatientReminderCycle(result);
        }
        
        private System.IAsyncResult OnBeginGetPatientReminderCycle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((IRepeatsAppSrv)(this)).BeginGetPatientReminderCycle(sessionDetails, callback, asyncState);
        }
        
        private object[] OnEndGetPatientReminderCycle(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.PatientReminderCycleResult retVal = ((IRepeatsAppSrv)(this)).EndGetPatientReminderCycle(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPatientReminderCycleCompleted(object state) {
            if ((this.GetPatientReminderCycleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPatientReminderCycleCompleted(this, new GetPatientReminderCycleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPatientReminderCycleAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetPatientReminderCycleAsync(sessionDetails, null);
        }
    }
}

#pragma warning restore 1591
