/*
 * Lets an int id fetch its typed config row after making sure ConfigManager exists.
 */
using PlanTable;

public static class extendOfConfig
{
    public static T GetConfigById<T>(this int id) where T : ConfigBase
    {
        ConfigManager.Instance();
        return ConfigManager.GetConfigById<T>(id);
    }
}
