/*
 * Gives typed access to bitmaps embedded in the assembly under the base name
 * "xShredder.Properties.Resources". The first read of ResourceManager creates one manager and
 * keeps it in a static field; later calls reuse it. Each bitmap property asks that manager for the
 * object of its own name in the culture held by Culture, then casts it to Bitmap. With Culture
 * left null, the manager falls back to the current UI culture. Setting Culture affects only
 * lookups made afterwards.
 */
namespace xShredder.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// All members are static, so callers use Resources.Home and the like without an instance.
    /// </summary>
    [DebuggerNonUserCode, CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs; afterwards it is the one shared
        /// manager.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Culture used for every lookup below. Null lets the manager decide by the thread's
        /// current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built from this class's assembly on first access, so no resource
                // set is touched until a resource is first needed.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("xShredder.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Every bitmap property follows this pattern: look up by its own name, which must match
        /// the embedded entry exactly, then cast.
        /// </summary>
        internal static System.Drawing.Bitmap open
        {
            get
            {
                // GetObject returns null when no resource of this name exists, and casting null
                // gives null, so callers receive null rather than an exception. A resource of
                // another type would make the cast throw.
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home
        {
            get
            {
                object obj = ResourceManager.GetObject("Home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Workspace
        {
            get
            {
                object obj = ResourceManager.GetObject("Workspace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap programme
        {
            get
            {
                object obj = ResourceManager.GetObject("programme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Systemfolder
        {
            get
            {
                object obj = ResourceManager.GetObject("Systemfolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ie
        {
            get
            {
                object obj = ResourceManager.GetObject("ie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_up
        {
            get
            {
                object obj = ResourceManager.GetObject("folder_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap temporary_files
        {
            get
            {
                object obj = ResourceManager.GetObject("temporary_files", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close
        {
            get
            {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RecycleBinRed
        {
            get
            {
                object obj = ResourceManager.GetObject("RecycleBinRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap button1_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("button1_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Stop
        {
            get
            {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rename
        {
            get
            {
                object obj = ResourceManager.GetObject("rename", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
