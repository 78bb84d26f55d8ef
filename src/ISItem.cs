/*
 * Holds an item's id, name, unit, whole-number price and decimal amount.
 */
namespace talvozo
{
    public class ISItem
    {
        public int id;
        public string name = "";
        public string unit = "";
        public int price;
        public decimal amount;
    }
}
