/*
 * Plain data record for a customer: contact details, point and amount counters, level and type,
 * card fields and a del flag, with birthday and expire held as object.
 */
namespace talvozo
{
    public class Customer
    {
        public int id;
        public string uid = "";
        public string name = "";
        public int gender;
        public object birthday;
        public string address = "";
        public string phone = "";
        public string email = "";
        public int point;
        public int amount;
        public int level;
        public int type;
        public string seri = "";
        public string code = "";
        public string pin = "";
        public object expire;
        public string note = "";
        public int del;
    }
}
