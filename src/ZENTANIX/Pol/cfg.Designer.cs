using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace ZENTANIX.Pol
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class cfg : global::System.Configuration.ApplicationSettingsBase
    {
        private static cfg defaultInstance = ((cfg)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new cfg())));

        public static cfg Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Configuration.UserScopedSettingAttribute(), global::System.Configuration.DefaultSettingValueAttribute("zh-CN")]
        public string Lang
        {
            get
            {
                return ((string)(this["Lang"]));
            }
            set
            {
                this["Lang"] = value;
            }
        }
    }
}
