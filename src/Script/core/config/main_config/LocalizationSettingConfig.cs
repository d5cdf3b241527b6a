/*
 * A settings entry for each language, read by LocalizationManager. A state above 0 marks the
 * language as available, state 2 marks the default, and langFile gives the suffix of the JSON
 * resource name.
 */
using Newtonsoft.Json;
using Script.core.config.main_config;

namespace Script.core.config.main_config
{
    [FileName("LocalizationSettingConfig")]
    public class LocalizationSettingConfig : SidConfigString<LocalizationSettingConfig>
    {
        public string langLocalName;
        public string icon;
        public string langFile;
        public int state;

    }
}
