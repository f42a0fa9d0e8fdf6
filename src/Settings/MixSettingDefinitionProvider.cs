/*
 * Setting definition provider whose Define adds no settings.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Mix.Settings
{
    public class MixSettingDefinitionProvider : SettingDefinitionProvider
    {
        public override void Define(ISettingDefinitionContext context)
        {
        }
    }
}
