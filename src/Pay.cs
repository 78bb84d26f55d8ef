/*
 * Holds one payment as public fields with no behaviour. Ids and codes start at -1, the item and
 * note strings start empty, amounts start at zero, and time, typed as object, starts null.
 */
namespace talvozo
{
    public class Pay
    {
        public int areacode = -1;
        public int id = -1;
        public string itemcodes = "";
        public string itemcounts = "";
        public string itemoffs = "";
        public string itemprices = "";
        public string note = "";
        public int payid = -1;
        public int paytype = -1;
        public int tablecode = -1;
        public int usercode = -1;
        public int del;
        public int money;
        public int offprice;
        public int rawmoney;
        public int servicemoney;
        public object time;
        public int timemoney;
        public int vatprice;
    }
}
