// Stand-in for LitJson (the copy shipped with ILRuntime): JsonMapper hands on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace LitJson
{
    public static class JsonMapper
    {
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        // Hot-fix code calls JsonMapper directly here, so no CLR redirection is needed.
        public static void RegisterILRuntimeCLRRedirection(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
        {
        }
    }
}
