/*
 * Exposes one process-wide settings instance whose NetworkPort, a string defaulting to 8091, comes
 * from application-scoped configuration and has no setter.
 */
using System.Configuration;

namespace LcdSecureIt.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialized.
        /// </summary>
        static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        // The service's remoting port, shown in the hidden Server port box
        [ApplicationScopedSetting]
        [DefaultSettingValue("8091")]
        public string NetworkPort
        {
            get
            {
                return (string)this["NetworkPort"];
            }
        }
    }
}
