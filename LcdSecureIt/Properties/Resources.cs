/*
 * Loads the tray icon by the name LcdSecureIt from the assembly's embedded resource set, through
 * one shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace LcdSecureIt.Properties
{
    internal static class Resources
    {
        static ResourceManager resourceManager = new ResourceManager("LcdSecureIt.Properties.Resources", typeof(Resources).Assembly);

        // The tray icon
        internal static Icon LcdSecureIt
        {
            get
            {
                // If the resource is missing, GetObject returns null and the property returns
                // null.
                return (Icon)resourceManager.GetObject("LcdSecureIt");
            }
        }
    }
}
