/*
 * Holds one user's account fields; numbers default to -1, strings to empty.
 */
namespace talvozo
{
    public class User
    {
        public int type = -1;
        public int code = -1;
        public string user = "";
        public string pass = "";
        public string name = "";
        public string areas = "";
        public string phone = "";
    }
}
