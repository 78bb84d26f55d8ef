/*
 * Holds a stock report row: numeric code, name, unit and decimal sell quantity.
 */
namespace talvozo
{
    public class ReportStoreItem
    {
        public int code;
        public string name = "";
        public string unit = "";
        public decimal sell;
    }
}
