/*
 * Value-type record of a mode, an icon number, two name strings and a timecal flag.
 */
namespace talvozo
{
 public struct UnitInfo
 {
  public int umode;
  public int uicon;
  public string uName;
  public string uname;
  public bool timecal;
 }
}
