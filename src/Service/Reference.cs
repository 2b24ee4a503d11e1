namespace Teacher.Service {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EnglishClient : System.ServiceModel.ClientBase<Teacher.Service.IEnglish>, Teacher.Service.IEnglish {
        
        private System.ServiceModel.ClientBase<IEnglish>.BeginOperationDelegate onBeginAddEnglishWordEnglishDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.EndOperationDelegate onEndAddEnglishWordEnglishDelegate;
        
        private System.Threading.SendOrPostCallback onAddEnglishWordEnglishCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.BeginOperationDelegate onBeginReturnEnglishWordDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.EndOperationDelegate onEndReturnEnglishWordDelegate;
        
        private System.Threading.SendOrPostCallback onReturnEnglishWordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.BeginOperationDelegate onBeginCheckIfEnglishDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.EndOperationDelegate onEndCheckIfEnglishDelegate;
        
        private System.Threading.SendOrPostCallback onCheckIfEnglishCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.BeginOperationDelegate onBeginDownloadMeaningsByEnglishDelegate;
        
        private System.ServiceModel.ClientBase<IEnglish>.EndOperationDelegate onEndDownloadMeaningsByEnglishDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadMeaningsByEnglishCompletedDelegate;

        private System.ServiceModel.ClientBase<IEnglish>.BeginOperationDelegate onBeginOpenDelegate;

        private System.ServiceModel.ClientBase<IEnglish>.EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private System.ServiceModel.ClientBase<IEnglish>.BeginOperationDelegate onBeginCloseDelegate;

        private System.ServiceModel.ClientBase<IEnglish>.EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public EnglishClient() : 
                base(ServiceReferences.Binding("Service.IEnglish"), ServiceReferences.Address("Service.IEnglish")) {
        }
        
        public EnglishClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EnglishClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EnglishClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EnglishClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<AddEnglishWordEnglishCompletedEventArgs> AddEnglishWordEnglishCompleted;
        
        public event System.EventHandler<ReturnEnglishWordCompletedEventArgs> ReturnEnglishWordCompleted;
        
        public event System.EventHandler<CheckIfEnglishCompletedEventArgs> CheckIfEnglishCompleted;
        
        public event System.EventHandler<DownloadMeaningsByEnglishCompletedEventArgs> DownloadMeaningsByEnglishCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Teacher.Service.IEnglish.BeginAddEnglishWordEnglish(string pW, string eW, string eW2, string eW3, System.DateTime date, int level, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddEnglishWordEnglish(pW, eW, eW2, eW3, date, level, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Teacher.Service.IEnglish.EndAddEnglishWordEnglish(System.IAsyncResult result) {
            return base.Channel.EndAddEnglishWordEnglish(result);
        }
        
        private System.IAsyncResult OnBeginAddEnglishWordEnglish(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pW = ((string)(inValues[0]));
            string eW = ((string)(inValues[1]));
            string eW2 = ((string)(inValues[2]));
            string eW3 = ((string)(inValues[3]));
            System.DateTime date = ((System.DateTime)(inValues[4]));
            int level = ((int)(inValues[5]));
            return ((Teacher.Service.IEnglish)(this)).BeginAddEnglishWordEnglish(pW, eW, eW2, eW3, date, level, callback, asyncState);
        }
        
        private object[] OnEndAddEnglishWordEnglish(System.IAsyncResult result) {
            bool retVal = ((Teacher.Service.IEnglish)(this)).EndAddEnglishWordEnglish(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddEnglishWordEnglishCompleted(object state) {
            if ((this.AddEnglishWordEnglishCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddEnglishWordEnglishCompleted(this, new AddEnglishWordEnglishCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddEnglishWordEnglishAsync(string pW, string eW, string eW2, string eW3, System.DateTime date, int level) {
            this.AddEnglishWordEnglishAsync(pW, eW, eW2, eW3, date, level, null);
        }
        
        public void AddEnglishWordEnglishAsync(string pW, string eW, string eW2, string eW3, System.DateTime date, int level, object userState) {
            if ((this.onBeginAddEnglishWordEnglishDelegate == null)) {
                this.onBeginAddEnglishWordEnglishDelegate = new BeginOperationDelegate(this.OnBeginAddEnglishWordEnglish);
            }
            if ((this.onEndAddEnglishWordEnglishDelegate == null)) {
                this.onEndAddEnglishWordEnglishDelegate = new EndOperationDelegate(this.OnEndAddEnglishWordEnglish);
            }
            if ((this.onAddEnglishWordEnglishCompletedDelegate == null)) {
                this.onAddEnglishWordEnglishCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddEnglishWordEnglishCompleted);
            }
            base.InvokeAsync(this.onBeginAddEnglishWordEnglishDelegate, new object[] {
                        pW,
                        eW,
                        eW2,
                        eW3,
                        date,
                        level}, this.onEndAddEnglishWordEnglishDelegate, this.onAddEnglishWordEnglishCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Teacher.Service.IEnglish.BeginReturnEnglishWord(string a, string h, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReturnEnglishWord(a, h, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> Teacher.Service.IEnglish.EndReturnEnglishWord(System.IAsyncResult result) {
            return base.Channel.EndReturnEnglishWord(result);
        }
        
        private System.IAsyncResult OnBeginReturnEnglishWord(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string a = ((string)(inValues[0]));
            string h = ((string)(inValues[1]));
            return ((Teacher.Service.IEnglish)(this)).BeginReturnEnglishWord(a, h, callback, asyncState);
        }
        
        private object[] OnEndReturnEnglishWord(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((Teacher.Service.IEnglish)(this)).EndReturnEnglishWord(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReturnEnglishWordCompleted(object state) {
            if ((this.ReturnEnglishWordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReturnEnglishWordCompleted(this, new ReturnEnglishWordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReturnEnglishWordAsync(string a, string h) {
            this.ReturnEnglishWordAsync(a, h, null);
        }
        
        public void ReturnEnglishWordAsync(string a, string h, object userState) {
            if ((this.onBeginReturnEnglishWordDelegate == null)) {
                this.onBeginReturnEnglishWordDelegate = new BeginOperationDelegate(this.OnBeginReturnEnglishWord);
            }
            if ((this.onEndReturnEnglishWordDelegate == null)) {
                this.onEndReturnEnglishWordDelegate = new EndOperationDelegate(this.OnEndReturnEnglishWord);
            }
            if ((this.onReturnEnglishWordCompletedDelegate == null)) {
                this.onReturnEnglishWordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReturnEnglishWordCompleted);
            }
            base.InvokeAsync(this.onBeginReturnEnglishWordDelegate, new object[] {
                        a,
                        h}, this.onEndReturnEnglishWordDelegate, this.onReturnEnglishWordCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Teacher.Service.IEnglish.BeginCheckIfEnglish(System.DateTime localDate, int version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckIfEnglish(localDate, version, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Teacher.Service.IEnglish.EndCheckIfEnglish(System.IAsyncResult result) {
            return base.Channel.EndCheckIfEnglish(result);
        }
        
        private System.IAsyncResult OnBeginCheckIfEnglish(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime localDate = ((System.DateTime)(inValues[0]));
            int version = ((int)(inValues[1]));
            return ((Teacher.Service.IEnglish)(this)).BeginCheckIfEnglish(localDate, version, callback, asyncState);
        }
        
        private object[] OnEndCheckIfEnglish(System.IAsyncResult result) {
            bool retVal = ((Teacher.Service.IEnglish)(this)).EndCheckIfEnglish(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckIfEnglishCompleted(object state) {
            if ((this.CheckIfEnglishCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckIfEnglishCompleted(this, new CheckIfEnglishCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckIfEnglishAsync(System.DateTime localDate, int version) {
            this.CheckIfEnglishAsync(localDate, version, null);
        }
        
        public void CheckIfEnglishAsync(System.DateTime localDate, int version, object userState) {
            if ((this.onBeginCheckIfEnglishDelegate == null)) {
                this.onBeginCheckIfEnglishDelegate = new BeginOperationDelegate(this.OnBeginCheckIfEnglish);
            }
            if ((this.onEndCheckIfEnglishDelegate == null)) {
                this.onEndCheckIfEnglishDelegate = new EndOperationDelegate(this.OnEndCheckIfEnglish);
            }
            if ((this.onCheckIfEnglishCompletedDelegate == null)) {
                this.onCheckIfEnglishCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckIfEnglishCompleted);
            }
            base.InvokeAsync(this.onBeginCheckIfEnglishDelegate, new object[] {
                        localDate,
                        version}, this.onEndCheckIfEnglishDelegate, this.onCheckIfEnglishCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Teacher.Service.IEnglish.BeginDownloadMeaningsByEnglish(string word, string a, string h, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadMeaningsByEnglish(word, a, h, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> Teacher.Service.IEnglish.EndDownloadMeaningsByEnglish(System.IAsyncResult result) {
            return base.Channel.EndDownloadMeaningsByEnglish(result);
        }
        
        private System.IAsyncResult OnBeginDownloadMeaningsByEnglish(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string word = ((string)(inValues[0]));
            string a = ((string)(inValues[1]));
            string h = ((string)(inValues[2]));
            return ((Teacher.Service.IEnglish)(this)).BeginDownloadMeaningsByEnglish(word, a, h, callback, asyncState);
        }
        
        private object[] OnEndDownloadMeaningsByEnglish(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((Teacher.Service.IEnglish)(this)).EndDownloadMeaningsByEnglish(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadMeaningsByEnglishCompleted(object state) {
            if ((this.DownloadMeaningsByEnglishCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadMeaningsByEnglishCompleted(this, new DownloadMeaningsByEnglishCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadMeaningsByEnglishAsync(string word, string a, string h) {
            this.DownloadMeaningsByEnglishAsync(word, a, h, null);
        }
        
        public void DownloadMeaningsByEnglishAsync(string word, string a, string h, object userState) {
            if ((this.onBeginDownloadMeaningsByEnglishDelegate == null)) {
                this.onBeginDownloadMeaningsByEnglishDelegate = new BeginOperationDelegate(this.OnBeginDownloadMeaningsByEnglish);
            }
            if ((this.onEndDownloadMeaningsByEnglishDelegate == null)) {
                this.onEndDownloadMeaningsByEnglishDelegate = new EndOperationDelegate(this.OnEndDownloadMeaningsByEnglish);
            }
            if ((this.onDownloadMeaningsByEnglishCompletedDelegate == null)) {
                this.onDownloadMeaningsByEnglishCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadMeaningsByEnglishCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadMeaningsByEnglishDelegate, new object[] {
                        word,
                        a,
                        h}, this.onEndDownloadMeaningsByEnglishDelegate, this.onDownloadMeaningsByEnglishCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override Teacher.Service.IEnglish CreateChannel() {
            return new EnglishClientChannel(this);
        }
        
        private class EnglishClientChannel : ChannelBase<Teacher.Service.IEnglish>, Teacher.Service.IEnglish {
            
            public EnglishClientChannel(System.ServiceModel.ClientBase<Teacher.Service.IEnglish> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginAddEnglishWordEnglish(string pW, string eW, string eW2, string eW3, System.DateTime date, int level, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = pW;
                _args[1] = eW;
                _args[2] = eW2;
                _args[3] = eW3;
                _args[4] = date;
                _args[5] = level;
                System.IAsyncResult _result = base.BeginInvoke("AddEnglishWordEnglish", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndAddEnglishWordEnglish(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AddEnglishWordEnglish", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginReturnEnglishWord(string a, string h, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = a;
                _args[1] = h;
                System.IAsyncResult _result = base.BeginInvoke("ReturnEnglishWord", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndReturnEnglishWord(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke("ReturnEnglishWord", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCheckIfEnglish(System.DateTime localDate, int version, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = localDate;
                _args[1] = version;
                System.IAsyncResult _result = base.BeginInvoke("CheckIfEnglish", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndCheckIfEnglish(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("CheckIfEnglish", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownloadMeaningsByEnglish(string word, string a, string h, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = word;
                _args[1] = a;
                _args[2] = h;
                System.IAsyncResult _result = base.BeginInvoke("DownloadMeaningsByEnglish", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndDownloadMeaningsByEnglish(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke("DownloadMeaningsByEnglish", _args, result)));
                return _result;
            }
        }
    }
}
