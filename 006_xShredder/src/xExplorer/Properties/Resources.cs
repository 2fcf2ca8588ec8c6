/*
 * Strongly typed access to the bitmaps embedded under the resource name
 * xExplorer.Properties.Resources. Every property goes through the shared ResourceManager, created
 * on first use, and asks it for one named object in the culture held in Culture; the result is
 * cast to Bitmap, so a missing name gives null and an entry that is not a bitmap throws
 * InvalidCastException.
 */
namespace xExplorer.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        /// <summary>
        /// Created lazily by the ResourceManager getter and then reused by every property.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Null until Culture is set; with null, ResourceManager looks resources up for the current
        /// UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Internal and empty: all members are static, so no instance is needed.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Setting this changes the culture for every later bitmap lookup; bitmaps already returned
        /// are not affected.
        /// </summary>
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
                // Built only once; it reads from this assembly's embedded resources, so the base
                // name must match the compiled resources name exactly.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("xExplorer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static Bitmap files
        {
            get
            {
                // This class keeps no copy of the bitmap; each read asks the ResourceManager
                // again.
                return (Bitmap)ResourceManager.GetObject("files", resourceCulture);
            }
        }

        internal static Bitmap explorer
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("explorer", resourceCulture);
            }
        }

        internal static Bitmap refresh
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("refresh", resourceCulture);
            }
        }

        internal static Bitmap folder_back
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("folder_back", resourceCulture);
            }
        }

        /// <summary>
        /// The string key must match the name in the resource file; with any other key GetObject
        /// returns null and so does this property.
        /// </summary>
        internal static Bitmap _001
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("_001", resourceCulture);
            }
        }

        internal static Bitmap search
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("search", resourceCulture);
            }
        }

        internal static Bitmap _48px_Gnome_document_new_svg
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("_48px_Gnome_document_new_svg", resourceCulture);
            }
        }

        internal static Bitmap faster_rename_system_utilities_file___disk_management_196756
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("faster_rename_system_utilities_file___disk_management_196756", resourceCulture);
            }
        }

        internal static Bitmap copy
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("copy", resourceCulture);
            }
        }

        internal static Bitmap Cut_icon
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Cut_icon", resourceCulture);
            }
        }

        internal static Bitmap Recycler
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("Recycler", resourceCulture);
            }
        }

        internal static Bitmap _71
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("_71", resourceCulture);
            }
        }

        internal static Bitmap icon_view
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("icon_view", resourceCulture);
            }
        }
    }
}
