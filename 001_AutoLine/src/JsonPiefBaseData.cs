/*
 * Gives derived result and upload types a ToString that returns their JSON.
 */
using Newtonsoft.Json;

namespace AutoLine
{
    public class JsonPiefBaseData
    {
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
