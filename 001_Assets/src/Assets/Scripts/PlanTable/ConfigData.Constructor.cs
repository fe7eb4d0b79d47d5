/*
 * Supplies the empty public parameterless constructor of the partial ConfigData class.
 */
namespace PlanTable
{
    partial class ConfigData
    {

        public ConfigData()
        {
        }


    }
}
