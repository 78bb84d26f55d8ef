/*
 * Mutable record of decimal amounts, integer price, off and code values, two strings and an
 * untyped time value.
 */
namespace talvozo
{
public class SplitItem
{
    public decimal count;

    public decimal oservice;

    public decimal spservice;

    public decimal spnew;

    public decimal spaccept;

    public decimal oaccept;

    public decimal onew;

    public int off;

    /// <summary>
    /// Defaults to -1 rather than 0, while the two strings start empty rather than null.
    /// </summary>
    public int code = -1;

    public string extrainfo = "";

    public int price;

    public string menuitemcode = "";

    public object time;
}
}
