/*
 * Reads the configuration file named by the first argument into a ProductInfo. It prints the
 * description, the pass-door flag, the item whose ID is the second argument and each value pair,
 * then prints the product converted back to configuration text. Only a JsonException from parsing
 * becomes exit code 1.
 */
using System;
using System.IO;
using Common.Shared.Converters;
using Common.Shared.Models;
using Newtonsoft.Json;

namespace Common.Shared.Example
{
    /// <summary>
    /// Loads a product configuration file, looks up one item and writes the product back.
    /// Usage: example &lt;configuration file&gt; &lt;item ID&gt;
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            ProductInfo product;
            try
            {
                product = ConfigurationProductInfoConverter.ToProductInfo(File.ReadAllText(args[0]));
            }
            catch (JsonException e)
            {
                Console.WriteLine($"Invalid configuration: {e.Message}");
                return 1;
            }
            // The JSON literal null parses to a null product, which is reported but still exits
            // with 0.
            if (product == null)
            {
                Console.WriteLine("No product configured");
                return 0;
            }

            Console.WriteLine($"Description: {product.Description}");
            Console.WriteLine($"Pass door: {product.HasPassDoor}");
            // An unknown ID gives null, printed as none.
            Console.WriteLine($"Item {args[1]}: {product.GetItem(args[1])?.Text ?? "none"}");
            if (product._ValueItems != null)
            {
                foreach (ValueItem item in product._ValueItems)
                {
                    Console.WriteLine($"{item.Key} = {item.Value}");
                }
            }
            Console.WriteLine(ConfigurationProductInfoConverter.ToConfigurationString(product));
            return 0;
        }
    }
}
