/*
 * Exercises the converter and ProductInfo with xUnit: loading, malformed and null input, the
 * runtime type of loose values, a write-then-read round trip, item lookup by ID and the pass-door
 * flag.
 */
using System.Collections.Generic;
using Common.Shared.Converters;
using Common.Shared.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Common.Shared.Tests
{
    public class ProductInfoTests
    {
        /// <summary>
        /// One item in each list lets Assert.Single pin both lists to exactly one entry.
        /// </summary>
        private const string Configuration =
            "{\"Description\":\"Door\",\"RalFV1\":9016,\"PassDoorType\":2," +
            "\"_ProductItems\":[{\"ID\":\"Lock\",\"Text\":\"Cylinder\",\"Sort\":3}]," +
            "\"_ValueItems\":[{\"Key\":\"Springs\",\"Value\":2}]}";

        [Fact]
        public void ToProductInfo_LoadsPropertiesAndLists()
        {
            ProductInfo product = ConfigurationProductInfoConverter.ToProductInfo(Configuration);

            Assert.Equal("Door", product.Description);
            Assert.Equal(9016, product.RalFV1);
            Assert.Equal("Cylinder", Assert.Single(product._ProductItems).Text);
            Assert.Equal("Springs", Assert.Single(product._ValueItems).Key);
        }

        [Fact]
        public void ToProductInfo_MalformedThrows_NullGivesNull()
        {
            // Truncated JSON must raise some JsonException subtype, while the literal null is
            // accepted and maps to a null product.
            Assert.ThrowsAny<JsonException>(() => ConfigurationProductInfoConverter.ToProductInfo("{\"ID\":"));
            Assert.Null(ConfigurationProductInfoConverter.ToProductInfo("null"));
        }

        [Fact]
        public void ValueItemValue_KeepsTheDeserializedType()
        {
            List<ValueItem> items = ConfigurationProductInfoConverter.ToProductInfo(
                "{\"_ValueItems\":[{\"Value\":2},{\"Value\":\"a\"},{\"Value\":{\"b\":1}}]}")._ValueItems;

            // Value is left untyped, so Json.NET picks the type: an integer comes back as long,
            // text as string and a nested object as JObject.
            Assert.IsType<long>(items[0].Value);
            Assert.IsType<string>(items[1].Value);
            Assert.IsType<JObject>(items[2].Value);
        }

        [Fact]
        public void ToConfigurationString_KeepsNamesAndRoundTrips()
        {
            ProductInfo product = ConfigurationProductInfoConverter.ToProductInfo(Configuration);

            string text = ConfigurationProductInfoConverter.ToConfigurationString(product);
            ProductInfo loaded = ConfigurationProductInfoConverter.ToProductInfo(text);

            // Names, including the underscore prefix on the lists, are written unchanged; the
            // reloaded value is a long, hence 2L below.
            Assert.Contains("\"RalFV1\":9016", text);
            Assert.Contains("\"_ProductItems\":[", text);
            Assert.Equal(9016, loaded.RalFV1);
            Assert.Equal(2, loaded.PassDoorType);
            Assert.Equal(3, loaded.GetItem("Lock").Sort);
            Assert.Equal(2L, loaded._ValueItems[0].Value);
        }

        [Fact]
        public void GetItem_ReturnsFirstExactMatch()
        {
            ProductItem first = new ProductItem { ID = "Lock" };
            ProductInfo product = new ProductInfo
            {
                _ProductItems = new List<ProductItem> { new ProductItem { ID = "Handle" }, first, new ProductItem { ID = "Lock" } }
            };

            // Both later entries have ID Lock. The lookup returns the earlier one by reference, an
            // ID differing only in case finds nothing, and a product with no items gives null
            // instead of throwing.
            Assert.Same(first, product.GetItem("Lock"));
            Assert.Null(product.GetItem("lock"));
            Assert.Null(new ProductInfo().GetItem("Lock"));
        }

        /// <summary>
        /// Covers -1, the value that clears the flag, and 0, which sets it.
        /// </summary>
        [Theory]
        [InlineData(-1, false)]
        [InlineData(0, true)]
        public void HasPassDoor_FalseOnlyAtMinusOne(int passDoorType, bool expected)
        {
            Assert.Equal(expected, new ProductInfo { PassDoorType = passDoorType }.HasPassDoor);
        }
    }
}
