/*
 * Declares three plain classes that hold only public fields and no methods; every string field
 * starts empty rather than null, and several int fields start at -1 instead of 0.
 */
using System.Data.SQLite;
using Newtonsoft.Json;
using System.Security.Cryptography;

using Newtonsoft.Json.Linq;

namespace talvozo
{
    public class StoreTran
    {
        public int code;
        public decimal shave;
        public decimal sin;
        public decimal slast;
        public decimal sout;
        public string snote ="";
        public decimal ssell;
        /// <summary>
        /// Typed as object, so any value fits here and readers must cast it.
        /// </summary>
        public object time;
    }


    public class MenuItem
    {
        public string code = "";
        public int del=0;
        public int category = -1;
        public int kind = -1;
        public string name = "";
        public int price1;
        public int price2;
        public int price3;
        public int store=-1;
        public string tag="";
        public string unit = "";
    }

    public class Log
    {
        public int id = -1;

        public string content = "";
        public int type = -1;
        public int user = -1;
        /// <summary>
        /// Also object-typed, like StoreTran.time.
        /// </summary>
        public object time;
    }

}
