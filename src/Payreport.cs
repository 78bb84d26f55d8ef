/*
 * Holds one payment record as public string fields, with no methods or validation, so amounts and
 * time are kept as text.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing.Imaging;

namespace talvozo
{
    public class Payreport
    {
        public string payid;
        public string time;
        public string username;

        public string rawmoney;
        public string timemoney;
        public string servicemoney;
        public string offprice;
        public string vatprice;

        public string money;
        public string areaname;
        public string tablename;
        /// <summary>
        /// This is the only field with a default value; the other fields stay null until they are
        /// assigned.
        /// </summary>
        public string arrmon = "";
    }
}
