/*
 * Holds the settings group name constant, Mix.
 */
namespace Zalvotia.Ics.Mix.Settings
{
    public static class MixSettings
    {
        public const string GroupName = "Mix";
    }
}
