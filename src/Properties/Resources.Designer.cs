using System.Drawing;
using System.Resources;

namespace MRCATALOGWS.Properties
{
    /// <summary>The module's shared resources (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("MRCATALOGWS.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>The toolbar image of 编码归档 (code and archive).</summary>
        internal static Bitmap 归档工作量
        {
            get { return (Bitmap)ResourceManager.GetObject("归档工作量"); }
        }
    }
}
