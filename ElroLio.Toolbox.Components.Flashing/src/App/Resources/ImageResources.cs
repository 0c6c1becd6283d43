using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace App.Resources
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class ImageResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static Bitmap Line2x2
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("2x2_LINE", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Line2x96
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("_2x96LINE", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap arrow_refresh_blue
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("arrow_refresh_blue", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap arrow_refresh_grn
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("arrow_refresh_grn", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap cancel
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("cancel", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Cog
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("cog", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap error
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("error", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap exclamation
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("exclamation", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Feed
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("feed", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap films
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("films", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Help
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("help", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap HelloWorld
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("HW", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap lifebuoy
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("lifebuoy", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap page_white_world
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("page_white_world", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap page_white_world_b
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("page_white_world_b", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap page_white_world_g
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("page_white_world_g", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Plug
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("plug", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap pointer
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("pointer", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Save16x16ta
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("Save16x16ta", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap Save16x16tb
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("Save16x16tb", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap StripesInGlass
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("StripesInGlass", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap TNMissing
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("TNMissing", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap world
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("world", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        internal static Bitmap worldbl
        {
            get
            {
                object @object = ImageResources.ResourceManager.GetObject("worldbl", ImageResources.resourceCulture);
                return (Bitmap)@object;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(ImageResources.resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("", typeof(ImageResources).Assembly);
                    ImageResources.resourceMan = resourceManager;
                }
                return ImageResources.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return ImageResources.resourceCulture;
            }
            set
            {
                ImageResources.resourceCulture = value;
            }
        }

        internal ImageResources()
        {
        }
    }
}
