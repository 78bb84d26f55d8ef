/*
 * Plain public-field record joining a combo code with a child code, name, count and unit.
 */
namespace talvozo
{
public class Combo_detail
{
    public string combo_code;

    public string combo_child_code;

    public string combo_child_nam;

    public int combo_child_num;

    public string combo_unit;
}
}
