// Stand-in for Org.Json (Mono.Android): the JSONObject peer type that bindings pass around.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
    }
}
