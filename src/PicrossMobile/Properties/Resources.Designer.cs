using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
namespace PicrossMobile.Properties
{
    // Classe de Recurso fortemente tipado, para pesquisar cadeias de caracteres etc.
    internal class Resources {
        private static ResourceManager _resMgr;
        private static CultureInfo _resCulture;

        internal Resources() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if ((_resMgr == null)) {
                    ResourceManager temp = new ResourceManager("PicrossMobile.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture {
            get {
                return _resCulture;
            }
            set {
                _resCulture = value;
            }
        }
    }
}
