using System.Drawing;
using System.Globalization; 
using @void;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace DrasaNia.Properties {
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources() {
            ConfigurationQueue.VerifyAdvisor();
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DrasaNia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return resourceCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                resourceCulture = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap AboutHeaderImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101350), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap CompareInvocation() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101376), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap AboutPictureImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101392), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap AboutPictureHoverImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101408), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap FirstFormMenuHoverImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101432), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap FirstFormMenuImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101458), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap FirstFormMenuSelectedImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101480), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap BackendMenuHoverImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101500), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap BackendMenuImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101522), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap BackendMenuSelectedImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101540), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap OverlayButtonImage() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101556), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap PrintInvocation() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101574), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap SelectRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101600), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap IncludeRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101618), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap UpdateRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101634), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap MapRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101678), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ComputeRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101722), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap AssetRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101766), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap InitRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101806), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap PushRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101836), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap NewRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101876), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap DropAnchorTemplate() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101922), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap RateRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101952), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap CountRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(101994), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap VisitRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102034), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ReflectRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102084), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap SetRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102126), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap RegisterRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102166), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap RunRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102206), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap EnableRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102254), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap LoginRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102298), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap StopRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102340), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap CustomizeRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102382), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap InterruptRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102422), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap DeleteRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102466), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap FlushRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102510), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap LogWindowBackground() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102530), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap TestRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102552), resourceCulture);
            return ((Bitmap)(obj));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap ListRepository() {
            object obj = ResourceManager.GetObject(ReponseQueue.StartFilter(102574), resourceCulture);
            return ((Bitmap)(obj));
        }
    }
}
