/*
 * Orders ListView rows for a column sort. Compare casts both objects to ListViewItem, reads the
 * sub-item at SortColumn and compares it by the parse rule that TypeColumn picks, then applies
 * Order. The caller sets SortColumn, TypeColumn and Order before sorting. The column given to the
 * constructor gets a mixed short-number and text rule when TypeColumn matches no other case. Cells
 * that fail to parse fall back to fixed low values instead of throwing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace talvozo
{
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Column that gets the short-number rule in the default branch; it is set only at
        /// construction.
        /// </summary>
        private int primaryColumn;
        private SortOrder sortOrder;
        /// <summary>
        /// A value of -1 means no column is chosen, and Compare then reports every pair as equal.
        /// </summary>
        private int sortColumn = -1;
        /// <summary>
        /// Selects the parse rule: 1 integer, 2 decimal, 3 date-time, 4 slash-separated date, and
        /// any other value plain text.
        /// </summary>
        private int columnType = -1;
        public ListViewColumnSorter(int column)
        {
            this.primaryColumn =column;
            this.sortOrder=SortOrder.None;
        }
        public int Compare(object x, object y)
        {
            int result, intX, intY;
            decimal decX, decY;
            DateTime dateX, dateY;
            string joined;
            string[] parts;
            string text;
            int i, dateValueX, j, dateValueY;
            string textX,
            textY;
            int numX, numY, compareResult;
			if(this.sortColumn==-1)
				return 0;
            if(this.columnType==1)
            {
                try{
                    // Dots are dropped before parsing, so "1.234" becomes 1234; a failed parse
                    // gives -1, which sorts ahead of non-negative values.
                    intX=Convert.ToInt32(((ListViewItem) x).SubItems[this.sortColumn].Text.Replace(".",""));
                }catch{
                    intX = -1;
                }

                try{
                    intY=Convert.ToInt32(((ListViewItem) y).SubItems[this.sortColumn].Text.Replace(".",""));
                }catch{
                    intY = -1;
                }
                result=intX-intY;
            }
            else if(this.columnType==2)
            {
                try {
                    decX=Convert.ToDecimal(((ListViewItem) x).SubItems[this.sortColumn].Text, AppConfig.vnCulture);
                }catch{
                    // Text that fails to parse counts as -1, so the comparison does not throw.
                    decX = -1;
                }
                try {
                    decY = Convert.ToDecimal(((ListViewItem) y).SubItems[this.sortColumn].Text, AppConfig.vnCulture);
                }catch{
                    decY = -1;
                }
                result=decimal.Compare(decX, decY);
            }
            else if (this.columnType == 3)
            {
                try{
                    // A null provider uses the current culture for the AM/PM part; text not in
                    // exactly this format becomes DateTime.MinValue and sorts first when
                    // ascending.
                    dateX = DateTime.ParseExact(((ListViewItem) x).SubItems[this.sortColumn].Text, "dd/MM/yyyy hh:mm tt", null);
                }catch{
                    dateX = DateTime.MinValue;
                }

                try{
                    dateY = DateTime.ParseExact(((ListViewItem)y).SubItems[this.sortColumn].Text, "dd/MM/yyyy hh:mm tt", null);
                }catch{
                    dateY = DateTime.MinValue;
                }

                result=DateTime.Compare(dateX, dateY);
            }
            else if (this.columnType == 4)
            {
                // Text Kieu ngay
                text = ((ListViewItem)x).SubItems[this.sortColumn].Text;
                // Parts are joined in reverse order, so "05/03/2021" becomes "20210305", which is
                // 20210305 and orders by year, then month, then day; text without a slash is
                // parsed as it stands.
                if (text.Contains("/"))
                {
                    parts = text.Split('/');
                    joined = "";
                    for (i = parts.Length - 1; i >= 0; i--)
                    {
                        joined += parts[i];
                    }
                }
                else
                {
                    joined = text;
                }
                try{
                    dateValueX = Convert.ToInt32(joined);
                }catch{
                    dateValueX = -1;
                }

                // The second item goes through the same conversion.
                text = ((ListViewItem)y).SubItems[this.sortColumn].Text;
                if (text.Contains("/"))
                {
                    parts = text.Split('/');
                    joined = "";
                    for (j = parts.Length - 1; j >= 0; j--)
                    {
                        joined += parts[j];
                    }
                }
                else
                {
                    joined = text;
                }
                try{
                    dateValueY = Convert.ToInt32(joined);
                }catch{
                    dateValueY = -1;
                }

                result = dateValueX - dateValueY;
            }
            else
            {
                textX = ((ListViewItem) x).SubItems[this.sortColumn].Text;
                textY = ((ListViewItem) y).SubItems[this.sortColumn].Text;
                // Text columns other than the primary one use plain string.Compare.
                if (this.sortColumn!=this.primaryColumn)
                    result=string.Compare(textX, textY);
                else
                {
                    numX=-1;
                    numY=-1;
                    // Only texts shorter than four characters are tried as numbers; any other text
                    // keeps -1, so a cell holding -1 also counts as not numeric.
                    if(textX.Length<4) {
                        try{
                            numX=Convert.ToInt32(textX);
                        }catch{}
                    }
                    if(textY.Length<4) {
                        try{
                            numY=Convert.ToInt32(textY);
                        }catch{}
                    }

                    // In the mixed case, with X parsed as 5 and Y not, the result is -1-5 = -6, so
                    // numbers come before text in ascending order.
                    if(numX==-1 && numY==-1)
                        result=string.Compare(textX, textY);
                    else if(numX==-1 || numY==-1)
                        result=numY-numX;
                    else
                        result=numX-numY;
                }
            }
            // Descending negates the result; SortOrder.None makes every pair equal.
            if(this.sortOrder==SortOrder.Ascending)
            {
                compareResult=result;
            }
            else if(this.sortOrder==SortOrder.Descending)
            {
                compareResult=(-result);
            }
            else {
                compareResult=0;
            }
            return compareResult;
        }
        public SortOrder Order
        {
            get
            {
                return sortOrder;
            }
            set
            {
                this.sortOrder=value;
            }
        }
        public int SortColumn
        {
            get
            {
                return sortColumn;
            }
            set
            {
                this.sortColumn=value;
            }
        }
        /// <summary>
        /// Compare reads this together with SortColumn on every call, so both should be set before
        /// a sort starts.
        /// </summary>
        public int TypeColumn
        {
            get
            {
                return this.columnType;
            }
            set
            {
                this.columnType=value;
            }
        }
    }
}
