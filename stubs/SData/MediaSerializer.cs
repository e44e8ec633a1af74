// Stand-in for the framework's SData media serializer (Sage.Framework.SData); JSON is read by Newtonsoft.Json.
using Newtonsoft.Json;

namespace Sage.Framework.SData
{
    public enum MediaType
    {
        Json
    }

    public static class MediaSerializer
    {
        public static T Deserialize<T>(string content, MediaType mediaType)
        {
            return JsonConvert.DeserializeObject<T>(content);
        }
    }
}
