namespace Teacher.Service {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service.IEnglish")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IEnglish {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEnglish/AddEnglishWordEnglish", ReplyAction="http://tempuri.org/IEnglish/AddEnglishWordEnglishResponse")]
        System.IAsyncResult BeginAddEnglishWordEnglish(string pW, string eW, string eW2, string eW3, System.DateTime date, int level, System.AsyncCallback callback, object asyncState);
        
        bool EndAddEnglishWordEnglish(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEnglish/ReturnEnglishWord", ReplyAction="http://tempuri.org/IEnglish/ReturnEnglishWordResponse")]
        System.IAsyncResult BeginReturnEnglishWord(string a, string h, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndReturnEnglishWord(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEnglish/CheckIfEnglish", ReplyAction="http://tempuri.org/IEnglish/CheckIfEnglishResponse")]
        System.IAsyncResult BeginCheckIfEnglish(System.DateTime localDate, int version, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckIfEnglish(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEnglish/DownloadMeaningsByEnglish", ReplyAction="http://tempuri.org/IEnglish/DownloadMeaningsByEnglishResponse")]
        System.IAsyncResult BeginDownloadMeaningsByEnglish(string word, string a, string h, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndDownloadMeaningsByEnglish(System.IAsyncResult result);
    }
}
