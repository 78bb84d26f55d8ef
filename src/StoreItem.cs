/*
 * Holds a stock item: code, name, unit, whole-number price and decimal warnhave level.
 */
namespace talvozo
{
    public class StoreItem
    {
        public int code;
        public string name = "";
        public string unit = "";
        public int price;
        public decimal warnhave;
    }
}
