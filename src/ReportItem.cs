/*
 * Holds one report row: code, name, unit, category, decimal count and noff, and integer money.
 */
namespace talvozo
{
    public class ReportItem
    {
        public string code = "";
        public string name = "";
        public string unit = "";
        public int category;
        public decimal count;
        public decimal noff;
        public int money;
    }
}
