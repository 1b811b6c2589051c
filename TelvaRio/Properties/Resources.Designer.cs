/*
 * Strongly typed access to Properties/Resources.resx.
 */
namespace TelvaRio.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TelvaRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The convert button's image (a blank placeholder).
        /// </summary>
        internal static global::System.Drawing.Bitmap icon_convert___副本___副本
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_convert___副本___副本")));
            }
        }
    }
}
