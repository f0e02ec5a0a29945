namespace RepeatsAppService {
    using System;
    
    
#if REPEATS_DUPLICATE_ATTRIBUTES // left out: the class attributes are kept once, on src/RepeatsAppService/RepeatsAppSrvClient.cs (CS0579 on a partial class)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
#endif
    public partial class RepeatsAppSrvClient : System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>, RepeatsAppService.IRepeatsAppSrv {
        
        private object[] OnEndGetOrdersList(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.OrdersResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndGetOrdersList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrdersListCompleted(object state) {
            if ((this.GetOrdersListCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrdersListCompleted(this, new GetOrdersListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOrdersListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<bool> fetchOTC) {
            this.GetOrdersListAsync(sessionDetails, fetchOTC, null);
        }
        
        public void GetOrdersListAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.Nullable<bool> fetchOTC, object userState) {
            if ((this.onBeginGetOrdersListDelegate == null)) {
                this.onBeginGetOrdersListDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginGetOrdersList);
            }
            if ((this.onEndGetOrdersListDelegate == null)) {
                this.onEndGetOrdersListDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndGetOrdersList);
            }
            if ((this.onGetOrdersListCompletedDelegate == null)) {
                this.onGetOrdersListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrdersListCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrdersListDelegate, new object[] {
                    sessionDetails,
                    fetchOTC}, this.onEndGetOrdersListDelegate, this.onGetOrdersListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginCreateOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateOrder(sessionDetails, orderDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndCreateOrder(System.IAsyncResult result) {
            return base.Channel.EndCreateOrder(result);
        }
        
        private System.IAsyncResult OnBeginCreateOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.NewOrder orderDetails = ((RepeatsAppService.Models.Data.NewOrder)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginCreateOrder(sessionDetails, orderDetails, callback, asyncState);
        }
        
        private object[] OnEndCreateOrder(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndCreateOrder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateOrderCompleted(object state) {
            if ((this.CreateOrderCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateOrderCompleted(this, new CreateOrderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateOrderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails) {
            this.CreateOrderAsync(sessionDetails, orderDetails, null);
        }
        
        public void CreateOrderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, object userState) {
            if ((this.onBeginCreateOrderDelegate == null)) {
                this.onBeginCreateOrderDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginCreateOrder);
            }
            if ((this.onEndCreateOrderDelegate == null)) {
                this.onEndCreateOrderDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndCreateOrder);
            }
            if ((this.onCreateOrderCompletedDelegate == null)) {
                this.onCreateOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateOrderCompleted);
            }
            base.InvokeAsync(this.onBeginCreateOrderDelegate, new object[] {
                    sessionDetails,
                    orderDetails}, this.onEndCreateOrderDelegate, this.onCreateOrderCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginCreateOrderWithOTC(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateOrderWithOTC(sessionDetails, orderDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.RequestResult RepeatsAppService.IRepeatsAppSrv.EndCreateOrderWithOTC(System.IAsyncResult result) {
            return base.Channel.EndCreateOrderWithOTC(result);
        }
        
        private System.IAsyncResult OnBeginCreateOrderWithOTC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            RepeatsAppService.Models.Data.NewOrder orderDetails = ((RepeatsAppService.Models.Data.NewOrder)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginCreateOrderWithOTC(sessionDetails, orderDetails, callback, asyncState);
        }
        
        private object[] OnEndCreateOrderWithOTC(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.RequestResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndCreateOrderWithOTC(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateOrderWithOTCCompleted(object state) {
            if ((this.CreateOrderWithOTCCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateOrderWithOTCCompleted(this, new CreateOrderWithOTCCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateOrderWithOTCAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails) {
            this.CreateOrderWithOTCAsync(sessionDetails, orderDetails, null);
        }
        
        public void CreateOrderWithOTCAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, RepeatsAppService.Models.Data.NewOrder orderDetails, object userState) {
            if ((this.onBeginCreateOrderWithOTCDelegate == null)) {
                this.onBeginCreateOrderWithOTCDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginCreateOrderWithOTC);
            }
            if ((this.onEndCreateOrderWithOTCDelegate == null)) {
                this.onEndCreateOrderWithOTCDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndCreateOrderWithOTC);
            }
            if ((this.onCreateOrderWithOTCCompletedDelegate == null)) {
                this.onCreateOrderWithOTCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateOrderWithOTCCompleted);
            }
            base.InvokeAsync(this.onBeginCreateOrderWithOTCDelegate, new object[] {
                    sessionDetails,
                    orderDetails}, this.onEndCreateOrderWithOTCDelegate, this.onCreateOrderWithOTCCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginCancelOrder(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string xmlMsgId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelOrder(sessionDetails, xmlMsgId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndCancelOrder(System.IAsyncResult result) {
            return base.Channel.EndCancelOrder(result);
        }
        
        private System.IAsyncResult OnBeginCancelOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string xmlMsgId = ((string)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginCancelOrder(sessionDetails, xmlMsgId, callback, asyncState);
        }
        
        private object[] OnEndCancelOrder(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndCancelOrder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelOrderCompleted(object state) {
            if ((this.CancelOrderCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelOrderCompleted(this, new CancelOrderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelOrderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string xmlMsgId) {
            this.CancelOrderAsync(sessionDetails, xmlMsgId, null);
        }
        
        public void CancelOrderAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string xmlMsgId, object userState) {
            if ((this.onBeginCancelOrderDelegate == null)) {
                this.onBeginCancelOrderDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginCancelOrder);
            }
            if ((this.onEndCancelOrderDelegate == null)) {
                this.onEndCancelOrderDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndCancelOrder);
            }
            if ((this.onCancelOrderCompletedDelegate == null)) {
                this.onCancelOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelOrderCompleted);
            }
            base.InvokeAsync(this.onBeginCancelOrderDelegate, new object[] {
                    sessionDetails,
                    xmlMsgId}, this.onEndCancelOrderDelegate, this.onCancelOrderCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginGetCardDetails(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCardDetails(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.CardResult RepeatsAppService.IRepeatsAppSrv.EndGetCardDetails(System.IAsyncResult result) {
            return base.Channel.EndGetCardDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetCardDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginGetCardDetails(sessionDetails, callback, asyncState);
        }
        
        private object[] OnEndGetCardDetails(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.CardResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndGetCardDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCardDetailsCompleted(object state) {
            if ((this.GetCardDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCardDetailsCompleted(this, new GetCardDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCardDetailsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.GetCardDetailsAsync(sessionDetails, null);
        }
        
        public void GetCardDetailsAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, object userState) {
            if ((this.onBeginGetCardDetailsDelegate == null)) {
                this.onBeginGetCardDetailsDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginGetCardDetails);
            }
            if ((this.onEndGetCardDetailsDelegate == null)) {
                this.onEndGetCardDetailsDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndGetCardDetails);
            }
            if ((this.onGetCardDetailsCompletedDelegate == null)) {
                this.onGetCardDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCardDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCardDetailsDelegate, new object[] {
                    sessionDetails}, this.onEndGetCardDetailsDelegate, this.onGetCardDetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginSetDefaultCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDefaultCard(sessionDetails, cardDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndSetDefaultCard(System.IAsyncResult result) {
            return base.Channel.EndSetDefaultCard(result);
        }
        
        private System.IAsyncResult OnBeginSetDefaultCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string cardDetails = ((string)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginSetDefaultCard(sessionDetails, cardDetails, callback, asyncState);
        }
        
        private object[] OnEndSetDefaultCard(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndSetDefaultCard(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetDefaultCardCompleted(object state) {
            if ((this.SetDefaultCardCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDefaultCardCompleted(this, new SetDefaultCardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDefaultCardAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails) {
            this.SetDefaultCardAsync(sessionDetails, cardDetails, null);
        }
        
        public void SetDefaultCardAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, object userState) {
            if ((this.onBeginSetDefaultCardDelegate == null)) {
                this.onBeginSetDefaultCardDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginSetDefaultCard);
            }
            if ((this.onEndSetDefaultCardDelegate == null)) {
                this.onEndSetDefaultCardDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndSetDefaultCard);
            }
            if ((this.onSetDefaultCardCompletedDelegate == null)) {
                this.onSetDefaultCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDefaultCardCompleted);
            }
            base.InvokeAsync(this.onBeginSetDefaultCardDelegate, new object[] {
                    sessionDetails,
                    cardDetails}, this.onEndSetDefaultCardDelegate, this.onSetDefaultCardCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginAddCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddCard(sessionDetails, cardDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndAddCard(System.IAsyncResult result) {
            return base.Channel.EndAddCard(result);
        }
        
        private System.IAsyncResult OnBeginAddCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string cardDetails = ((string)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginAddCard(sessionDetails, cardDetails, callback, asyncState);
        }
        
        private object[] OnEndAddCard(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndAddCard(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddCardCompleted(object state) {
            if ((this.AddCardCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.AddCardCompleted(this, new AddCardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddCardAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails) {
            this.AddCardAsync(sessionDetails, cardDetails, null);
        }
        
        public void AddCardAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, object userState) {
            if ((this.onBeginAddCardDelegate == null)) {
                this.onBeginAddCardDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginAddCard);
            }
            if ((this.onEndAddCardDelegate == null)) {
                this.onEndAddCardDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndAddCard);
            }
            if ((this.onAddCardCompletedDelegate == null)) {
                this.onAddCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddCardCompleted);
            }
            base.InvokeAsync(this.onBeginAddCardDelegate, new object[] {
                    sessionDetails,
                    cardDetails}, this.onEndAddCardDelegate, this.onAddCardCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginAddCardSecure(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddCardSecure(sessionDetails, cardDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndAddCardSecure(System.IAsyncResult result) {
            return base.Channel.EndAddCardSecure(result);
        }
        
        private System.IAsyncResult OnBeginAddCardSecure(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string cardDetails = ((string)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginAddCardSecure(sessionDetails, cardDetails, callback, asyncState);
        }
        
        private object[] OnEndAddCardSecure(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndAddCardSecure(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddCardSecureCompleted(object state) {
            if ((this.AddCardSecureCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.AddCardSecureCompleted(this, new AddCardSecureCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddCardSecureAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails) {
            this.AddCardSecureAsync(sessionDetails, cardDetails, null);
        }
        
        public void AddCardSecureAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, object userState) {
            if ((this.onBeginAddCardSecureDelegate == null)) {
                this.onBeginAddCardSecureDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginAddCardSecure);
            }
            if ((this.onEndAddCardSecureDelegate == null)) {
                this.onEndAddCardSecureDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndAddCardSecure);
            }
            if ((this.onAddCardSecureCompletedDelegate == null)) {
                this.onAddCardSecureCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddCardSecureCompleted);
            }
            base.InvokeAsync(this.onBeginAddCardSecureDelegate, new object[] {
                    sessionDetails,
                    cardDetails}, this.onEndAddCardSecureDelegate, this.onAddCardSecureCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginDeleteCard(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteCard(sessionDetails, cardDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndDeleteCard(System.IAsyncResult result) {
            return base.Channel.EndDeleteCard(result);
        }
        
        private System.IAsyncResult OnBeginDeleteCard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            string cardDetails = ((string)(inValues[1]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginDeleteCard(sessionDetails, cardDetails, callback, asyncState);
        }
        
        private object[] OnEndDeleteCard(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndDeleteCard(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteCardCompleted(object state) {
            if ((this.DeleteCardCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteCardCompleted(this, new DeleteCardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteCardAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails) {
            this.DeleteCardAsync(sessionDetails, cardDetails, null);
        }
        
        public void DeleteCardAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, string cardDetails, object userState) {
            if ((this.onBeginDeleteCardDelegate == null)) {
                this.onBeginDeleteCardDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.BeginOperationDelegate(this.OnBeginDeleteCard);
            }
            if ((this.onEndDeleteCardDelegate == null)) {
                this.onEndDeleteCardDelegate = new System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.EndOperationDelegate(this.OnEndDeleteCard);
            }
            if ((this.onDeleteCardCompletedDelegate == null)) {
                this.onDeleteCardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteCardCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteCardDelegate, new object[] {
                    sessionDetails,
                    cardDetails}, this.onEndDeleteCardDelegate, this.onDeleteCardCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult RepeatsAppService.IRepeatsAppSrv.BeginCreateToken(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateToken(sessionDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RepeatsAppService.Models.Results.BaseResult RepeatsAppService.IRepeatsAppSrv.EndCreateToken(System.IAsyncResult result) {
            return base.Channel.EndCreateToken(result);
        }
        
        private System.IAsyncResult OnBeginCreateToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RepeatsAppService.Models.Data.SecurityCredentials sessionDetails = ((RepeatsAppService.Models.Data.SecurityCredentials)(inValues[0]));
            return ((RepeatsAppService.IRepeatsAppSrv)(this)).BeginCreateToken(sessionDetails, callback, asyncState);
        }
        
        private object[] OnEndCreateToken(System.IAsyncResult result) {
            RepeatsAppService.Models.Results.BaseResult retVal = ((RepeatsAppService.IRepeatsAppSrv)(this)).EndCreateToken(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateTokenCompleted(object state) {
            if ((this.CreateTokenCompleted != null)) {
                System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RepeatsAppService.IRepeatsAppSrv>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateTokenCompleted(this, new CreateTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateTokenAsync(RepeatsAppService.Models.Data.SecurityCredentials sessionDetails) {
            this.CreateTokenAsync(sessionDetails, null);
        }
    }
}
