/*
 * Holds one product configuration as a flat set of properties that
 * ConfigurationProductInfoConverter serializes to and from JSON. Colour, panel, window, filling
 * and air-grate choices are plain numbers or strings. Looser data sits in the _ProductItems and
 * _ValueItems lists, and GetItem searches the first of these by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Shared.Models
{
    public class ProductInfo
    {
        public DateTime CreateDate { get; set; }

        public int ID { get; set; }

        public int ChargeType { get; set; }

        public double ChargeValue { get; set; }

        public bool OrderComplete { get; set; }

        public bool AlternativePosition { get; set; }

        public string CalculationUrl { get; set; }

        public string Description { get; set; }

        public int Position { get; set; }

        public int EditMode { get; set; }

        public bool FrontMode { get; set; }

        public string Type { get; set; }

        public bool IsFullVision { get; set; }

        public double BasicPrice { get; set; }

        public int Quantity { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int PreviewWidth { get; set; }

        public int PreviewHeight { get; set; }

        public int Sections { get; set; }

        public int Fields { get; set; }

        public bool PanelStandardColoursOnly { get; set; }

        public int Ral1 { get; set; }

        public int Ral2 { get; set; }

        public int RalFV1 { get; set; }

        public int RalFV2 { get; set; }

        public int RalFill1 { get; set; }

        public int RalFill2 { get; set; }

        public int RalWindowFV { get; set; }

        public int Panel1Type { get; set; }

        public bool Panel1Default { get; set; }

        public int Window1Type { get; set; }

        public string Window1 { get; set; }

        public int Fillings1Type { get; set; }

        public string Fillings1 { get; set; }

        public int AirGrate1Type { get; set; }

        public string AirGrate1 { get; set; }

        /// <summary>
        /// Derived rather than stored: -1 in PassDoorType means no pass door, and any other value
        /// counts as one, including the int default 0 when the JSON omits PassDoorType. Having no
        /// setter, it is written to JSON but ignored when reading.
        /// </summary>
        public bool HasPassDoor => PassDoorType != -1;

        public int PassDoorType { get; set; }

        public int PassDoorPosition { get; set; }

        public int PassDoorHinges { get; set; }

        //Special product items
        public List<ProductItem> _ProductItems { get; set; }

        //Special value items
        public List<ValueItem> _ValueItems { get; set; }

        /// <summary>
        /// Returns the first item whose ID matches exactly and case-sensitively, or null when the
        /// list is null or nothing matches.
        /// </summary>
        public ProductItem GetItem(string ID)
        {
            return _ProductItems?.FirstOrDefault(x => x.ID == ID);
        }
    }
}
