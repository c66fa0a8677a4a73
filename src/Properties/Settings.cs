/*
 * Settings shared through a synchronized Default instance: a per-user licence, empty by default,
 * and a read-only server address.
 */
using System.Configuration;

namespace Torberia.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string License
        {
            get => (string)this["License"];
            set => this["License"] = value;
        }

        /// <summary>
        /// Application-scoped, so it has no setter; Api reads it once per instance.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://localhost:5000/")]
        public string Server => (string)this["Server"];
    }
}
