/*
 * Calls the remote GetPack operation over SOAP, either blocking or as a begin/end pair. Both paths
 * send id and version, in that order, and cast the reply's first value to a byte array, which the
 * return attribute reads from base64 text.
 */
namespace PicrossMobile.PicrossNetServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PicrossNetUpdateSoap", Namespace="http://tempuri.org/")]
    public partial class PicrossNetUpdate : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the default endpoint; assign Url afterward to target another.
        /// </summary>
        public PicrossNetUpdate() {
            this.Url = "http://www.puzzle-updates.example/webservices/PicrossNetUpdate.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetPack(string id, int version) {
            // Argument order must match the wrapped request elements; a SOAP fault surfaces as an
            // exception, not a result.
            object[] results = this.Invoke("GetPack", new object[] {
                        id,
                        version});
            return ((byte[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetPack(string id, int version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPack", new object[] {
                        id,
                        version}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginGetPack and unpacks it the same way as GetPack.
        /// </summary>
        public byte[] EndGetPack(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
    }
}
