using System;
using System.Net;

namespace PicrossMobile 
{
    public class AppProxy
    {
        /// <summary>
        /// routine per stabilire le caratteristiche del proxy per la configurazone della connessione
        /// </summary>
        /// <param name="user">accoutn utente</param>
        /// <param name="password">password utente</param>
        /// <param name="domain">domain</param>
        /// <param name="address">indirizzo ipv4</param>
        /// <param name="port">porta</param>
        /// <param name="use_IE_settings">boool indica se bisogna usare le configurazione di internet explorer</param>
        /// <param name="bypass_on_local">bool indica se bisogna bypassare le connesioni proxy</param>
        /// <returns>ritorna il webproxy inizzializzato</returns>
        static public WebProxy CreateProxy(string user, string password, string domain, string address, string port, bool use_IE_settings, bool bypass_on_local) 
        {
            //what proxy will we use?
            WebProxy proxy;
            // IE settings take precedence, so address and port are ignored and port may then be
            // null.
            if (use_IE_settings)
            {
                proxy = WebProxy.GetDefaultProxy();
            }
            else if (port.Length > 0)
            {
                //create the proxy 
                proxy = new WebProxy(address, Int32.Parse(port));
            }
            else 
            {
                proxy = new WebProxy(address, bypass_on_local);
            }

            // Applied after every branch, so it also overrides the default proxy's setting.
            proxy.BypassProxyOnLocal = bypass_on_local;
            // Credentials are always replaced, even on the default proxy.
            proxy.Credentials = new NetworkCredential(user, password, domain);
            
            return proxy;
        }
    }
}
