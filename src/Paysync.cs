/*
 * Holds a payment with every field as a string. It covers the Pay fields under snake_case names,
 * plus extras such as guestnum, printer, customer and sync.
 */
namespace talvozo
{
    public class Paysync
    {
        /// <summary>
        /// No defaults are set, so any field left unassigned is null, and numeric text has to be
        /// parsed before it is used in arithmetic.
        /// </summary>
        public string id;
        public string pay_id;
        public string time;
        public string user_code;
        public string timein;
        public string rawmoney;
        public string servicemoney;
        public string timemoney;
        public string offprice;
        public string vatprice;
        public string money;
        public string paytype;
        public string area_code;
        public string table_code;
        public string item_codes;
        public string item_counts;
        public string guestnum;
        public string note;
        public string printer;
        public string customer;
        public string prefer;
        public string adiff;
        public string pdiff;
        public string del;
        public string sync;
        public string hourprice;
        public string offmoney;
        public string item_prices;
        public string item_offs;
    }
}
