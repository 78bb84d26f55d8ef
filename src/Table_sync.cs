namespace talvozo
{
    /// <summary>
    /// Trang thai ban gui len may chu; ten truong la khoa JSON
    /// </summary>
    public class Table_sync
    {
        public int c;
        public string n = "";
        public object tin;
        public object tout;
        public int s;
    }
}
