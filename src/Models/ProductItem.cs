/*
 * One entry in ProductInfo._ProductItems, which ProductInfo.GetItem finds by comparing its ID.
 */
using System;

namespace Common.Shared.Models
{
    public class ProductItem
    {
        public string ID { get; set; }

        public string Data { get; set; }

        public string Text { get; set; }

        public int Index { get; set; }
        public int Sort { get; set; }

        public string Type { get; set; }
    }
}
