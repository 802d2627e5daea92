namespace WebReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GalleviaExternalSOAP", Namespace="http://www.gallevia.com/externalapi")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Address))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterExpressUserParams))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserInfo))]
    public class GalleviaExternals : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAlbumsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlbumInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlbumURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHiResAlbumInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShareAlbumsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SharePhotoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBuddiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddBuddyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveBuddyOperationCompleted;
        
        private System.Threading.SendOrPostCallback PriceReprintOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback PricePhotogiftsOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountHostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WMLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback WMRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback PriceReprintPickupOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPickupPricesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCartPageURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAlbumOperationCompleted;
        
        private System.Threading.SendOrPostCallback WMCheckoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearShoppingCartOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsShoppingCartEmptyOperationCompleted;
        
        public event GetAlbumsCompletedEventHandler GetAlbumsCompleted;
        
        public event GetAlbumInfoCompletedEventHandler GetAlbumInfoCompleted;
        
        public event GetAlbumURLCompletedEventHandler GetAlbumURLCompleted;
        
        public event GetHiResAlbumInfoCompletedEventHandler GetHiResAlbumInfoCompleted;
        
        public event ShareAlbumsCompletedEventHandler ShareAlbumsCompleted;
        
        public event SharePhotoCompletedEventHandler SharePhotoCompleted;
        
        public event GetBuddiesCompletedEventHandler GetBuddiesCompleted;
        
        public event AddBuddyCompletedEventHandler AddBuddyCompleted;
        
        public event RemoveBuddyCompletedEventHandler RemoveBuddyCompleted;
        
        public event PriceReprintOrderCompletedEventHandler PriceReprintOrderCompleted;
        
        public event PricePhotogiftsOrderCompletedEventHandler PricePhotogiftsOrderCompleted;
        
        public event GetAccountHostsCompletedEventHandler GetAccountHostsCompleted;
        
        public event WMLoginCompletedEventHandler WMLoginCompleted;
        
        public event WMRegistrationCompletedEventHandler WMRegistrationCompleted;
        
        public event PriceReprintPickupOrderCompletedEventHandler PriceReprintPickupOrderCompleted;
        
        public event GetPickupPricesCompletedEventHandler GetPickupPricesCompleted;
        
        public event GetCartPageURLCompletedEventHandler GetCartPageURLCompleted;
        
        public event DeleteAlbumCompletedEventHandler DeleteAlbumCompleted;
        
        public event WMCheckoutCompletedEventHandler WMCheckoutCompleted;
        
        public event GetProductInfoCompletedEventHandler GetProductInfoCompleted;
        
        public event ClearShoppingCartCompletedEventHandler ClearShoppingCartCompleted;
        
        public event IsShoppingCartEmptyCompletedEventHandler IsShoppingCartEmptyCompleted;
        
        public GalleviaExternals() {
            this.Url = "http://localhost:80/externalapi/v2";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetAlbums", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAlbumsResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetAlbumsResponse GetAlbums([System.Xml.Serialization.XmlElementAttribute("GetAlbums", Namespace="http://www.gallevia.com/externalapi")] GetAlbumsRequest GetAlbums1) {
            object[] results = this.Invoke("GetAlbums", new object[] {
                        GetAlbums1});
            return ((GetAlbumsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAlbums(GetAlbumsRequest GetAlbums1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAlbums", new object[] {
                        GetAlbums1}, callback, asyncState);
        }
        
        public GetAlbumsResponse EndGetAlbums(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetAlbumsResponse)(results[0]));
        }
        
        public void GetAlbumsAsync(GetAlbumsRequest GetAlbums1, object userState) {
            if ((this.GetAlbumsOperationCompleted == null)) {
                this.GetAlbumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlbumsOperationCompleted);
            }
            this.InvokeAsync("GetAlbums", new object[] {
                        GetAlbums1}, this.GetAlbumsOperationCompleted, userState);
        }
        
        public void GetAlbumsAsync(GetAlbumsRequest GetAlbums1) {
            this.GetAlbumsAsync(GetAlbums1, null);
        }
        
        private void OnGetAlbumsOperationCompleted(object arg) {
            if ((this.GetAlbumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlbumsCompleted(this, new GetAlbumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetAlbumInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAlbumInfoResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetAlbumInfoResponse GetAlbumInfo([System.Xml.Serialization.XmlElementAttribute("GetAlbumInfo", Namespace="http://www.gallevia.com/externalapi")] GetAlbumInfo GetAlbumInfo1) {
            object[] results = this.Invoke("GetAlbumInfo", new object[] {
                        GetAlbumInfo1});
            return ((GetAlbumInfoResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAlbumInfo(GetAlbumInfo GetAlbumInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAlbumInfo", new object[] {
                        GetAlbumInfo1}, callback, asyncState);
        }
        
        public GetAlbumInfoResponse EndGetAlbumInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetAlbumInfoResponse)(results[0]));
        }
        
        public void GetAlbumInfoAsync(GetAlbumInfo GetAlbumInfo1, object userState) {
            if ((this.GetAlbumInfoOperationCompleted == null)) {
                this.GetAlbumInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlbumInfoOperationCompleted);
            }
            this.InvokeAsync("GetAlbumInfo", new object[] {
                        GetAlbumInfo1}, this.GetAlbumInfoOperationCompleted, userState);
        }
        
        public void GetAlbumInfoAsync(GetAlbumInfo GetAlbumInfo1) {
            this.GetAlbumInfoAsync(GetAlbumInfo1, null);
        }
        
        private void OnGetAlbumInfoOperationCompleted(object arg) {
            if ((this.GetAlbumInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlbumInfoCompleted(this, new GetAlbumInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetAlbumURL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAlbumURLResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetAlbumURLResponse GetAlbumURL([System.Xml.Serialization.XmlElementAttribute("GetAlbumURL", Namespace="http://www.gallevia.com/externalapi")] GetAlbumURLRequest GetAlbumURL1) {
            object[] results = this.Invoke("GetAlbumURL", new object[] {
                        GetAlbumURL1});
            return ((GetAlbumURLResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAlbumURL(GetAlbumURLRequest GetAlbumURL1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAlbumURL", new object[] {
                        GetAlbumURL1}, callback, asyncState);
        }
        
        public GetAlbumURLResponse EndGetAlbumURL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetAlbumURLResponse)(results[0]));
        }
        
        public void GetAlbumURLAsync(GetAlbumURLRequest GetAlbumURL1, object userState) {
            if ((this.GetAlbumURLOperationCompleted == null)) {
                this.GetAlbumURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlbumURLOperationCompleted);
            }
            this.InvokeAsync("GetAlbumURL", new object[] {
                        GetAlbumURL1}, this.GetAlbumURLOperationCompleted, userState);
        }
        
        public void GetAlbumURLAsync(GetAlbumURLRequest GetAlbumURL1) {
            this.GetAlbumURLAsync(GetAlbumURL1, null);
        }
        
        private void OnGetAlbumURLOperationCompleted(object arg) {
            if ((this.GetAlbumURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlbumURLCompleted(this, new GetAlbumURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetHiResAlbumInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetHiResAlbumInfoResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetHiResAlbumInfoResponse GetHiResAlbumInfo([System.Xml.Serialization.XmlElementAttribute("GetHiResAlbumInfo", Namespace="http://www.gallevia.com/externalapi")] GetHiResAlbumInfo GetHiResAlbumInfo1) {
            object[] results = this.Invoke("GetHiResAlbumInfo", new object[] {
                        GetHiResAlbumInfo1});
            return ((GetHiResAlbumInfoResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetHiResAlbumInfo(GetHiResAlbumInfo GetHiResAlbumInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHiResAlbumInfo", new object[] {
                        GetHiResAlbumInfo1}, callback, asyncState);
        }
        
        public GetHiResAlbumInfoResponse EndGetHiResAlbumInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetHiResAlbumInfoResponse)(results[0]));
        }
        
        public void GetHiResAlbumInfoAsync(GetHiResAlbumInfo GetHiResAlbumInfo1, object userState) {
            if ((this.GetHiResAlbumInfoOperationCompleted == null)) {
                this.GetHiResAlbumInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHiResAlbumInfoOperationCompleted);
            }
            this.InvokeAsync("GetHiResAlbumInfo", new object[] {
                        GetHiResAlbumInfo1}, this.GetHiResAlbumInfoOperationCompleted, userState);
        }
        
        public void GetHiResAlbumInfoAsync(GetHiResAlbumInfo GetHiResAlbumInfo1) {
            this.GetHiResAlbumInfoAsync(GetHiResAlbumInfo1, null);
        }
        
        private void OnGetHiResAlbumInfoOperationCompleted(object arg) {
            if ((this.GetHiResAlbumInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHiResAlbumInfoCompleted(this, new GetHiResAlbumInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/ShareAlbums", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ShareAlbumsResponse", Namespace="http://www.gallevia.com/externalapi")]
        public ShareAlbumsResponse ShareAlbums([System.Xml.Serialization.XmlElementAttribute("ShareAlbums", Namespace="http://www.gallevia.com/externalapi")] ShareAlbumsRequest ShareAlbums1) {
            object[] results = this.Invoke("ShareAlbums", new object[] {
                        ShareAlbums1});
            return ((ShareAlbumsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginShareAlbums(ShareAlbumsRequest ShareAlbums1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ShareAlbums", new object[] {
                        ShareAlbums1}, callback, asyncState);
        }
        
        public ShareAlbumsResponse EndShareAlbums(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ShareAlbumsResponse)(results[0]));
        }
        
        public void ShareAlbumsAsync(ShareAlbumsRequest ShareAlbums1, object userState) {
            if ((this.ShareAlbumsOperationCompleted == null)) {
                this.ShareAlbumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShareAlbumsOperationCompleted);
            }
            this.InvokeAsync("ShareAlbums", new object[] {
                        ShareAlbums1}, this.ShareAlbumsOperationCompleted, userState);
        }
        
        public void ShareAlbumsAsync(ShareAlbumsRequest ShareAlbums1) {
            this.ShareAlbumsAsync(ShareAlbums1, null);
        }
        
        private void OnShareAlbumsOperationCompleted(object arg) {
            if ((this.ShareAlbumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ShareAlbumsCompleted(this, new ShareAlbumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/SharePhoto", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SharePhotoResponse", Namespace="http://www.gallevia.com/externalapi")]
        public ShareAlbumsResponse SharePhoto([System.Xml.Serialization.XmlElementAttribute("SharePhoto", Namespace="http://www.gallevia.com/externalapi")] SharePhotoRequest SharePhoto1) {
            object[] results = this.Invoke("SharePhoto", new object[] {
                        SharePhoto1});
            return ((ShareAlbumsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginSharePhoto(SharePhotoRequest SharePhoto1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SharePhoto", new object[] {
                        SharePhoto1}, callback, asyncState);
        }
        
        public ShareAlbumsResponse EndSharePhoto(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ShareAlbumsResponse)(results[0]));
        }
        
        public void SharePhotoAsync(SharePhotoRequest SharePhoto1, object userState) {
            if ((this.SharePhotoOperationCompleted == null)) {
                this.SharePhotoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSharePhotoOperationCompleted);
            }
            this.InvokeAsync("SharePhoto", new object[] {
                        SharePhoto1}, this.SharePhotoOperationCompleted, userState);
        }
        
        public void SharePhotoAsync(SharePhotoRequest SharePhoto1) {
            this.SharePhotoAsync(SharePhoto1, null);
        }
        
        private void OnSharePhotoOperationCompleted(object arg) {
            if ((this.SharePhotoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SharePhotoCompleted(this, new SharePhotoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetBuddies", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetBuddiesResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetBuddiesResponse GetBuddies([System.Xml.Serialization.XmlElementAttribute("GetBuddies", Namespace="http://www.gallevia.com/externalapi")] AuthCode GetBuddies1) {
            object[] results = this.Invoke("GetBuddies", new object[] {
                        GetBuddies1});
            return ((GetBuddiesResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetBuddies(AuthCode GetBuddies1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBuddies", new object[] {
                        GetBuddies1}, callback, asyncState);
        }
        
        public GetBuddiesResponse EndGetBuddies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetBuddiesResponse)(results[0]));
        }
        
        public void GetBuddiesAsync(AuthCode GetBuddies1, object userState) {
            if ((this.GetBuddiesOperationCompleted == null)) {
                this.GetBuddiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBuddiesOperationCompleted);
            }
            this.InvokeAsync("GetBuddies", new object[] {
                        GetBuddies1}, this.GetBuddiesOperationCompleted, userState);
        }
        
        public void GetBuddiesAsync(AuthCode GetBuddies1) {
            this.GetBuddiesAsync(GetBuddies1, null);
        }
        
        private void OnGetBuddiesOperationCompleted(object arg) {
            if ((this.GetBuddiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBuddiesCompleted(this, new GetBuddiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/AddBuddy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AddBuddyResponse", Namespace="http://www.gallevia.com/externalapi")]
        public AddBuddyResponse AddBuddy([System.Xml.Serialization.XmlElementAttribute("AddBuddy", Namespace="http://www.gallevia.com/externalapi")] AddBuddyRequest AddBuddy1) {
            object[] results = this.Invoke("AddBuddy", new object[] {
                        AddBuddy1});
            return ((AddBuddyResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginAddBuddy(AddBuddyRequest AddBuddy1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddBuddy", new object[] {
                        AddBuddy1}, callback, asyncState);
        }
        
        public AddBuddyResponse EndAddBuddy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AddBuddyResponse)(results[0]));
        }
        
        public void AddBuddyAsync(AddBuddyRequest AddBuddy1, object userState) {
            if ((this.AddBuddyOperationCompleted == null)) {
                this.AddBuddyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddBuddyOperationCompleted);
            }
            this.InvokeAsync("AddBuddy", new object[] {
                        AddBuddy1}, this.AddBuddyOperationCompleted, userState);
        }
        
        public void AddBuddyAsync(AddBuddyRequest AddBuddy1) {
            this.AddBuddyAsync(AddBuddy1, null);
        }
        
        private void OnAddBuddyOperationCompleted(object arg) {
            if ((this.AddBuddyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddBuddyCompleted(this, new AddBuddyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/RemoveBuddy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RemoveBuddyResponse", Namespace="http://www.gallevia.com/externalapi")]
        public RemoveBuddyResponse RemoveBuddy([System.Xml.Serialization.XmlElementAttribute("RemoveBuddy", Namespace="http://www.gallevia.com/externalapi")] RemoveBuddyRequest RemoveBuddy1) {
            object[] results = this.Invoke("RemoveBuddy", new object[] {
                        RemoveBuddy1});
            return ((RemoveBuddyResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveBuddy(RemoveBuddyRequest RemoveBuddy1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveBuddy", new object[] {
                        RemoveBuddy1}, callback, asyncState);
        }
        
        public RemoveBuddyResponse EndRemoveBuddy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoveBuddyResponse)(results[0]));
        }
        
        public void RemoveBuddyAsync(RemoveBuddyRequest RemoveBuddy1, object userState) {
            if ((this.RemoveBuddyOperationCompleted == null)) {
                this.RemoveBuddyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveBuddyOperationCompleted);
            }
            this.InvokeAsync("RemoveBuddy", new object[] {
                        RemoveBuddy1}, this.RemoveBuddyOperationCompleted, userState);
        }
        
        public void RemoveBuddyAsync(RemoveBuddyRequest RemoveBuddy1) {
            this.RemoveBuddyAsync(RemoveBuddy1, null);
        }
        
        private void OnRemoveBuddyOperationCompleted(object arg) {
            if ((this.RemoveBuddyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveBuddyCompleted(this, new RemoveBuddyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/PriceReprintOrder", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PriceReprintOrderResponse", Namespace="http://www.gallevia.com/externalapi")]
        public OrderResponse PriceReprintOrder([System.Xml.Serialization.XmlElementAttribute("PriceReprintOrder", Namespace="http://www.gallevia.com/externalapi")] PriceReprintOrderRequest PriceReprintOrder1) {
            object[] results = this.Invoke("PriceReprintOrder", new object[] {
                        PriceReprintOrder1});
            return ((OrderResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginPriceReprintOrder(PriceReprintOrderRequest PriceReprintOrder1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PriceReprintOrder", new object[] {
                        PriceReprintOrder1}, callback, asyncState);
        }
        
        public OrderResponse EndPriceReprintOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrderResponse)(results[0]));
        }
        
        public void PriceReprintOrderAsync(PriceReprintOrderRequest PriceReprintOrder1, object userState) {
            if ((this.PriceReprintOrderOperationCompleted == null)) {
                this.PriceReprintOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPriceReprintOrderOperationCompleted);
            }
            this.InvokeAsync("PriceReprintOrder", new object[] {
                        PriceReprintOrder1}, this.PriceReprintOrderOperationCompleted, userState);
        }
        
        public void PriceReprintOrderAsync(PriceReprintOrderRequest PriceReprintOrder1) {
            this.PriceReprintOrderAsync(PriceReprintOrder1, null);
        }
        
        private void OnPriceReprintOrderOperationCompleted(object arg) {
            if ((this.PriceReprintOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PriceReprintOrderCompleted(this, new PriceReprintOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/PricePhotogiftsOrder", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PricePhotogiftsOrderResponse", Namespace="http://www.gallevia.com/externalapi")]
        public OrderResponse PricePhotogiftsOrder([System.Xml.Serialization.XmlElementAttribute("PricePhotogiftsOrder", Namespace="http://www.gallevia.com/externalapi")] PricePhotogiftsOrderRequest PricePhotogiftsOrder1) {
            object[] results = this.Invoke("PricePhotogiftsOrder", new object[] {
                        PricePhotogiftsOrder1});
            return ((OrderResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginPricePhotogiftsOrder(PricePhotogiftsOrderRequest PricePhotogiftsOrder1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PricePhotogiftsOrder", new object[] {
                        PricePhotogiftsOrder1}, callback, asyncState);
        }
        
        public OrderResponse EndPricePhotogiftsOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrderResponse)(results[0]));
        }
        
        public void PricePhotogiftsOrderAsync(PricePhotogiftsOrderRequest PricePhotogiftsOrder1, object userState) {
            if ((this.PricePhotogiftsOrderOperationCompleted == null)) {
                this.PricePhotogiftsOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPricePhotogiftsOrderOperationCompleted);
            }
            this.InvokeAsync("PricePhotogiftsOrder", new object[] {
                        PricePhotogiftsOrder1}, this.PricePhotogiftsOrderOperationCompleted, userState);
        }
        
        public void PricePhotogiftsOrderAsync(PricePhotogiftsOrderRequest PricePhotogiftsOrder1) {
            this.PricePhotogiftsOrderAsync(PricePhotogiftsOrder1, null);
        }
        
        private void OnPricePhotogiftsOrderOperationCompleted(object arg) {
            if ((this.PricePhotogiftsOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PricePhotogiftsOrderCompleted(this, new PricePhotogiftsOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetAccountHosts", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAccountHostsResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetAccountHostsResponse GetAccountHosts([System.Xml.Serialization.XmlElementAttribute("GetAccountHosts", Namespace="http://www.gallevia.com/externalapi")] GetAccountHostsRequest GetAccountHosts1) {
            object[] results = this.Invoke("GetAccountHosts", new object[] {
                        GetAccountHosts1});
            return ((GetAccountHostsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAccountHosts(GetAccountHostsRequest GetAccountHosts1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAccountHosts", new object[] {
                        GetAccountHosts1}, callback, asyncState);
        }
        
        public GetAccountHostsResponse EndGetAccountHosts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetAccountHostsResponse)(results[0]));
        }
        
        public void GetAccountHostsAsync(GetAccountHostsRequest GetAccountHosts1, object userState) {
            if ((this.GetAccountHostsOperationCompleted == null)) {
                this.GetAccountHostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountHostsOperationCompleted);
            }
            this.InvokeAsync("GetAccountHosts", new object[] {
                        GetAccountHosts1}, this.GetAccountHostsOperationCompleted, userState);
        }
        
        public void GetAccountHostsAsync(GetAccountHostsRequest GetAccountHosts1) {
            this.GetAccountHostsAsync(GetAccountHosts1, null);
        }
        
        private void OnGetAccountHostsOperationCompleted(object arg) {
            if ((this.GetAccountHostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountHostsCompleted(this, new GetAccountHostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/WMLogin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("WMLoginResponse", Namespace="http://www.gallevia.com/externalapi")]
        public WMLoginResponse WMLogin([System.Xml.Serialization.XmlElementAttribute("WMLogin", Namespace="http://www.gallevia.com/externalapi")] WMLoginRequest WMLogin1) {
            object[] results = this.Invoke("WMLogin", new object[] {
                        WMLogin1});
            return ((WMLoginResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginWMLogin(WMLoginRequest WMLogin1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WMLogin", new object[] {
                        WMLogin1}, callback, asyncState);
        }
        
        public WMLoginResponse EndWMLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WMLoginResponse)(results[0]));
        }
        
        public void WMLoginAsync(WMLoginRequest WMLogin1, object userState) {
            if ((this.WMLoginOperationCompleted == null)) {
                this.WMLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWMLoginOperationCompleted);
            }
            this.InvokeAsync("WMLogin", new object[] {
                        WMLogin1}, this.WMLoginOperationCompleted, userState);
        }
        
        public void WMLoginAsync(WMLoginRequest WMLogin1) {
            this.WMLoginAsync(WMLogin1, null);
        }
        
        private void OnWMLoginOperationCompleted(object arg) {
            if ((this.WMLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WMLoginCompleted(this, new WMLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/WMRegistration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("WMRegistrationResponse", Namespace="http://www.gallevia.com/externalapi")]
        public AuthResponse WMRegistration([System.Xml.Serialization.XmlElementAttribute("WMRegistration", Namespace="http://www.gallevia.com/externalapi")] WMRegistration WMRegistration1) {
            object[] results = this.Invoke("WMRegistration", new object[] {
                        WMRegistration1});
            return ((AuthResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginWMRegistration(WMRegistration WMRegistration1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WMRegistration", new object[] {
                        WMRegistration1}, callback, asyncState);
        }
        
        public AuthResponse EndWMRegistration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthResponse)(results[0]));
        }
        
        public void WMRegistrationAsync(WMRegistration WMRegistration1, object userState) {
            if ((this.WMRegistrationOperationCompleted == null)) {
                this.WMRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWMRegistrationOperationCompleted);
            }
            this.InvokeAsync("WMRegistration", new object[] {
                        WMRegistration1}, this.WMRegistrationOperationCompleted, userState);
        }
        
        public void WMRegistrationAsync(WMRegistration WMRegistration1) {
            this.WMRegistrationAsync(WMRegistration1, null);
        }
        
        private void OnWMRegistrationOperationCompleted(object arg) {
            if ((this.WMRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WMRegistrationCompleted(this, new WMRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/PriceReprintPickupOrder", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PriceReprintPickupOrderResponse", Namespace="http://www.gallevia.com/externalapi")]
        public PriceReprintPickupOrderResponse PriceReprintPickupOrder([System.Xml.Serialization.XmlElementAttribute("PriceReprintPickupOrder", Namespace="http://www.gallevia.com/externalapi")] PriceReprintPickupOrderRequest PriceReprintPickupOrder1) {
            object[] results = this.Invoke("PriceReprintPickupOrder", new object[] {
                        PriceReprintPickupOrder1});
            return ((PriceReprintPickupOrderResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginPriceReprintPickupOrder(PriceReprintPickupOrderRequest PriceReprintPickupOrder1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PriceReprintPickupOrder", new object[] {
                        PriceReprintPickupOrder1}, callback, asyncState);
        }
        
        public PriceReprintPickupOrderResponse EndPriceReprintPickupOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PriceReprintPickupOrderResponse)(results[0]));
        }
        
        public void PriceReprintPickupOrderAsync(PriceReprintPickupOrderRequest PriceReprintPickupOrder1, object userState) {
            if ((this.PriceReprintPickupOrderOperationCompleted == null)) {
                this.PriceReprintPickupOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPriceReprintPickupOrderOperationCompleted);
            }
            this.InvokeAsync("PriceReprintPickupOrder", new object[] {
                        PriceReprintPickupOrder1}, this.PriceReprintPickupOrderOperationCompleted, userState);
        }
        
        public void PriceReprintPickupOrderAsync(PriceReprintPickupOrderRequest PriceReprintPickupOrder1) {
            this.PriceReprintPickupOrderAsync(PriceReprintPickupOrder1, null);
        }
        
        private void OnPriceReprintPickupOrderOperationCompleted(object arg) {
            if ((this.PriceReprintPickupOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PriceReprintPickupOrderCompleted(this, new PriceReprintPickupOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetPickupPrices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPickupPricesResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetPickupPricesResponse GetPickupPrices([System.Xml.Serialization.XmlElementAttribute("GetPickupPrices", Namespace="http://www.gallevia.com/externalapi")] GetPickupPricesRequest GetPickupPrices1) {
            object[] results = this.Invoke("GetPickupPrices", new object[] {
                        GetPickupPrices1});
            return ((GetPickupPricesResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPickupPrices(GetPickupPricesRequest GetPickupPrices1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPickupPrices", new object[] {
                        GetPickupPrices1}, callback, asyncState);
        }
        
        public GetPickupPricesResponse EndGetPickupPrices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetPickupPricesResponse)(results[0]));
        }
        
        public void GetPickupPricesAsync(GetPickupPricesRequest GetPickupPrices1, object userState) {
            if ((this.GetPickupPricesOperationCompleted == null)) {
                this.GetPickupPricesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPickupPricesOperationCompleted);
            }
            this.InvokeAsync("GetPickupPrices", new object[] {
                        GetPickupPrices1}, this.GetPickupPricesOperationCompleted, userState);
        }
        
        public void GetPickupPricesAsync(GetPickupPricesRequest GetPickupPrices1) {
            this.GetPickupPricesAsync(GetPickupPrices1, null);
        }
        
        private void OnGetPickupPricesOperationCompleted(object arg) {
            if ((this.GetPickupPricesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPickupPricesCompleted(this, new GetPickupPricesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetCartPageURL", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCartPageURLResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetCartPageURLResponse GetCartPageURL([System.Xml.Serialization.XmlElementAttribute("GetCartPageURL", Namespace="http://www.gallevia.com/externalapi")] GetCartPageURLRequest GetCartPageURL1) {
            object[] results = this.Invoke("GetCartPageURL", new object[] {
                        GetCartPageURL1});
            return ((GetCartPageURLResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCartPageURL(GetCartPageURLRequest GetCartPageURL1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCartPageURL", new object[] {
                        GetCartPageURL1}, callback, asyncState);
        }
        
        public GetCartPageURLResponse EndGetCartPageURL(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetCartPageURLResponse)(results[0]));
        }
        
        public void GetCartPageURLAsync(GetCartPageURLRequest GetCartPageURL1, object userState) {
            if ((this.GetCartPageURLOperationCompleted == null)) {
                this.GetCartPageURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCartPageURLOperationCompleted);
            }
            this.InvokeAsync("GetCartPageURL", new object[] {
                        GetCartPageURL1}, this.GetCartPageURLOperationCompleted, userState);
        }
        
        public void GetCartPageURLAsync(GetCartPageURLRequest GetCartPageURL1) {
            this.GetCartPageURLAsync(GetCartPageURL1, null);
        }
        
        private void OnGetCartPageURLOperationCompleted(object arg) {
            if ((this.GetCartPageURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCartPageURLCompleted(this, new GetCartPageURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/DeleteAlbum", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteAlbumResponse", Namespace="http://www.gallevia.com/externalapi")]
        public DeleteAlbumResponse DeleteAlbum([System.Xml.Serialization.XmlElementAttribute("DeleteAlbum", Namespace="http://www.gallevia.com/externalapi")] DeleteAlbumRequest DeleteAlbum1) {
            object[] results = this.Invoke("DeleteAlbum", new object[] {
                        DeleteAlbum1});
            return ((DeleteAlbumResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteAlbum(DeleteAlbumRequest DeleteAlbum1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteAlbum", new object[] {
                        DeleteAlbum1}, callback, asyncState);
        }
        
        public DeleteAlbumResponse EndDeleteAlbum(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DeleteAlbumResponse)(results[0]));
        }
        
        public void DeleteAlbumAsync(DeleteAlbumRequest DeleteAlbum1, object userState) {
            if ((this.DeleteAlbumOperationCompleted == null)) {
                this.DeleteAlbumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAlbumOperationCompleted);
            }
            this.InvokeAsync("DeleteAlbum", new object[] {
                        DeleteAlbum1}, this.DeleteAlbumOperationCompleted, userState);
        }
        
        public void DeleteAlbumAsync(DeleteAlbumRequest DeleteAlbum1) {
            this.DeleteAlbumAsync(DeleteAlbum1, null);
        }
        
        private void OnDeleteAlbumOperationCompleted(object arg) {
            if ((this.DeleteAlbumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAlbumCompleted(this, new DeleteAlbumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/WMCheckout", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("WMCheckoutResponse", Namespace="http://www.gallevia.com/externalapi")]
        public WMCheckoutResponse WMCheckout([System.Xml.Serialization.XmlElementAttribute("WMCheckout", Namespace="http://www.gallevia.com/externalapi")] WMCheckoutRequest WMCheckout1) {
            object[] results = this.Invoke("WMCheckout", new object[] {
                        WMCheckout1});
            return ((WMCheckoutResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginWMCheckout(WMCheckoutRequest WMCheckout1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WMCheckout", new object[] {
                        WMCheckout1}, callback, asyncState);
        }
        
        public WMCheckoutResponse EndWMCheckout(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WMCheckoutResponse)(results[0]));
        }
        
        public void WMCheckoutAsync(WMCheckoutRequest WMCheckout1, object userState) {
            if ((this.WMCheckoutOperationCompleted == null)) {
                this.WMCheckoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWMCheckoutOperationCompleted);
            }
            this.InvokeAsync("WMCheckout", new object[] {
                        WMCheckout1}, this.WMCheckoutOperationCompleted, userState);
        }
        
        public void WMCheckoutAsync(WMCheckoutRequest WMCheckout1) {
            this.WMCheckoutAsync(WMCheckout1, null);
        }
        
        private void OnWMCheckoutOperationCompleted(object arg) {
            if ((this.WMCheckoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WMCheckoutCompleted(this, new WMCheckoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/GetProductInfo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetProductInfoResponse", Namespace="http://www.gallevia.com/externalapi")]
        public GetProductInfoResponse GetProductInfo([System.Xml.Serialization.XmlElementAttribute("GetProductInfo", Namespace="http://www.gallevia.com/externalapi")] GetProductInfoRequest GetProductInfo1) {
            object[] results = this.Invoke("GetProductInfo", new object[] {
                        GetProductInfo1});
            return ((GetProductInfoResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProductInfo(GetProductInfoRequest GetProductInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProductInfo", new object[] {
                        GetProductInfo1}, callback, asyncState);
        }
        
        public GetProductInfoResponse EndGetProductInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetProductInfoResponse)(results[0]));
        }
        
        public void GetProductInfoAsync(GetProductInfoRequest GetProductInfo1, object userState) {
            if ((this.GetProductInfoOperationCompleted == null)) {
                this.GetProductInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductInfoOperationCompleted);
            }
            this.InvokeAsync("GetProductInfo", new object[] {
                        GetProductInfo1}, this.GetProductInfoOperationCompleted, userState);
        }
        
        public void GetProductInfoAsync(GetProductInfoRequest GetProductInfo1) {
            this.GetProductInfoAsync(GetProductInfo1, null);
        }
        
        private void OnGetProductInfoOperationCompleted(object arg) {
            if ((this.GetProductInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductInfoCompleted(this, new GetProductInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/ClearShoppingCart", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ClearShoppingCartResponse", Namespace="http://www.gallevia.com/externalapi")]
        public ClearShoppingCartResponse ClearShoppingCart([System.Xml.Serialization.XmlElementAttribute("ClearShoppingCart", Namespace="http://www.gallevia.com/externalapi")] ClearShoppingCartRequest ClearShoppingCart1) {
            object[] results = this.Invoke("ClearShoppingCart", new object[] {
                        ClearShoppingCart1});
            return ((ClearShoppingCartResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginClearShoppingCart(ClearShoppingCartRequest ClearShoppingCart1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearShoppingCart", new object[] {
                        ClearShoppingCart1}, callback, asyncState);
        }
        
        public ClearShoppingCartResponse EndClearShoppingCart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ClearShoppingCartResponse)(results[0]));
        }
        
        public void ClearShoppingCartAsync(ClearShoppingCartRequest ClearShoppingCart1, object userState) {
            if ((this.ClearShoppingCartOperationCompleted == null)) {
                this.ClearShoppingCartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearShoppingCartOperationCompleted);
            }
            this.InvokeAsync("ClearShoppingCart", new object[] {
                        ClearShoppingCart1}, this.ClearShoppingCartOperationCompleted, userState);
        }
        
        public void ClearShoppingCartAsync(ClearShoppingCartRequest ClearShoppingCart1) {
            this.ClearShoppingCartAsync(ClearShoppingCart1, null);
        }
        
        private void OnClearShoppingCartOperationCompleted(object arg) {
            if ((this.ClearShoppingCartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearShoppingCartCompleted(this, new ClearShoppingCartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gallevia.com/externalapi/IsShoppingCartEmpty", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("IsShoppingCartEmptyResponse", Namespace="http://www.gallevia.com/externalapi")]
        public IsShoppingCartEmptyResponse IsShoppingCartEmpty([System.Xml.Serialization.XmlElementAttribute("IsShoppingCartEmpty", Namespace="http://www.gallevia.com/externalapi")] IsShoppingCartEmptyRequest IsShoppingCartEmpty1) {
            object[] results = this.Invoke("IsShoppingCartEmpty", new object[] {
                        IsShoppingCartEmpty1});
            return ((IsShoppingCartEmptyResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginIsShoppingCartEmpty(IsShoppingCartEmptyRequest IsShoppingCartEmpty1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsShoppingCartEmpty", new object[] {
                        IsShoppingCartEmpty1}, callback, asyncState);
        }
        
        public IsShoppingCartEmptyResponse EndIsShoppingCartEmpty(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IsShoppingCartEmptyResponse)(results[0]));
        }
        
        public void IsShoppingCartEmptyAsync(IsShoppingCartEmptyRequest IsShoppingCartEmpty1, object userState) {
            if ((this.IsShoppingCartEmptyOperationCompleted == null)) {
                this.IsShoppingCartEmptyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsShoppingCartEmptyOperationCompleted);
            }
            this.InvokeAsync("IsShoppingCartEmpty", new object[] {
                        IsShoppingCartEmpty1}, this.IsShoppingCartEmptyOperationCompleted, userState);
        }
        
        public void IsShoppingCartEmptyAsync(IsShoppingCartEmptyRequest IsShoppingCartEmpty1) {
            this.IsShoppingCartEmptyAsync(IsShoppingCartEmpty1, null);
        }
        
        private void OnIsShoppingCartEmptyOperationCompleted(object arg) {
            if ((this.IsShoppingCartEmptyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsShoppingCartEmptyCompleted(this, new IsShoppingCartEmptyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
