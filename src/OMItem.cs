/*
 * A plain data holder with public fields. Most int fields start at -1 and the string fields start
 * empty, while count, off, price and _new start at zero.
 */
namespace talvozo
{
    public class OMItem
    {
        public OMItem()
        {
        }

        public int category = -1;
        public decimal count;
        public string extrainfo = "";
        public int kind = -1;
        public string mcode = "";
        public string name = "";
        public int ocode = -1;
        public int off;
        public int price;
        public int store = -1;
        public string unit = "";
        public decimal _new;

    }
}
