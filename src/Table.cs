namespace talvozo
{
    public class Table
    {
        public int code;
        public int areacode;
        public string name = "";
        public string compo = "";
        public int status;
        public string devices = "";
        public string users = "";
        /// <summary>
        /// null khi chua mo ban; timeout giu DBNull khi trong
        /// </summary>
        public object timein;
        public object timeout;
        public string customer = "";
        public int hourprice;
        public int servicemoney;
        public int offprice;
        public int vatprice;
    }
}
