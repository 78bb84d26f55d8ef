/*
 * Plain data record for an area: a code, a name, two prices and a unit mode.
 */
namespace talvozo
{
    public class Area
    {
        public int code;
        public string name = "";
        public int menuprice;
        public int hourprice;
        public int unitmode;
    }
}
