/*
 * Converts a ProductInfo to and from a JSON configuration string with Newtonsoft.Json's default
 * settings, matching properties by name.
 */
using Common.Shared.Models;
using Newtonsoft.Json;

namespace Common.Shared.Converters
{
    public static class ConfigurationProductInfoConverter
    {
        public static ProductInfo ToProductInfo(string configuration)
        {
            return JsonConvert.DeserializeObject<ProductInfo>(configuration);
        }

        public static string ToConfigurationString(ProductInfo productInfo)
        {
            return JsonConvert.SerializeObject(productInfo);
        }
    }
}
