/*
 * Plain data holder for one order line: public mutable fields with default values, and no methods
 * or validation.
 */
using System;

namespace talvozo
{
    public class OrderItem
    {
        /// <summary>
        /// Starts at -1, as tablecode does, rather than 0.
        /// </summary>
        public int code = -1;
        public string extrainfo = "";
        public string menuitemcode = "";
        public int tablecode = -1;
        public decimal count = 0;
        public decimal accept = 0;
        public decimal service = 0;
        public int price = 0;
        public int off = 0;
        public decimal _new = 0;
        /// <summary>
        /// Typed as Object, so any value fits and readers must cast it.
        /// </summary>
        public Object time = null;
    }
}
