/*
 * A key with an untyped value, kept in ProductInfo._ValueItems.
 */
namespace Common.Shared.Models
{
    public class ValueItem
    {
        public string Key { get; set; }
        public object Value { get; set; }
    }
}
