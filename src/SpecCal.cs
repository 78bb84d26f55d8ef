/*
 * Computes bill totals and formats receipt text with static helpers, which share no state other
 * than two public static flags. calMoney and efMoney apply the same three-step adjustment to a
 * base amount, and calMoney also hands back the amount of each step. The nGet helpers turn text
 * into ints with a fallback, while sqlDateTime, sDateNice and oLeadTime handle times that may be
 * null. sLang swaps Vietnamese receipt labels for English only while bEnglish is set, and NameSub
 * splits a trailing parenthesised part off a name only while bSplitSub is set.
 */
using System;

namespace talvozo
{
    public class SpecCal
    {
        /// <summary>
        /// Global switch read by sLang; while it is false, every label passes through unchanged.
        /// </summary>
        public static bool bEnglish;
        /// <summary>
        /// Global switch read by NameSub; while it is false, NameSub returns an empty string and
        /// leaves its argument untouched.
        /// </summary>
        public static bool bSplitSub;

        /// <summary>
        /// Adds n, subtracts s, then adds a to the base c, each step working on the running total,
        /// and returns the result floored at zero; i1, i2 and i3 receive the three step amounts.
        /// Example: c=1000, n=10, s=5, a=10 gives i1=100 (total 1100), then i2=55 (total 1045),
        /// then i3=104 after integer division of 10450 by 100, and returns 1149.
        /// </summary>
        public static int calMoney(int c, int n, int s, int a, ref int i1, ref int i2, ref int i3)
        {
            int fullMoney;
            int num1 = c;
            int num3;
            // A value from 1 to 100 is a percent of the running total; 0, negatives and values
            // over 100 are taken as a flat amount, so n=150 adds 150, not 150 percent.
            if (n > 0 && n <= 100)
            {
                num3 = num1 * n / 100;
            }
            else
            {
                num3 = n;
            }
            num1 += num3;
            i1 = num3;
            int num5;
            // The percent is taken of the total after the n step, so it applies to the already
            // raised amount.
            if (s > 0 && s <= 100)
            {
                num5 = num1 * s / 100;
            }
            else
            {
                num5 = s;
            }
            num1 -= num5;
            i2 = num5;
            int num7;
            // Unlike n and s, a has no flat form: any value outside 1 to 100 adds nothing.
            if (a > 0 && a <= 100)
            {
                num7 = num1 * a / 100;
            }
            else
            {
                num7 = 0;
            }
            num1 += num7;
            i3 = num7;
            // A flat s larger than the total would make it negative; the result is floored at
            // zero, while i1 to i3 keep their unfloored values.
            if (num1 > 0)
            {
                fullMoney = num1;
            }
            else
            {
                fullMoney = 0;
            }
            return fullMoney;
        }

        /// <summary>
        /// Returns 2 when the arrays match, 3 when their lengths differ and 4 when same-length
        /// arrays differ at some position. Both arrays are then overwritten with spaces over their
        /// full length, so callers lose the contents, and bSortedDes is set true exactly when the
        /// lengths differ.
        /// </summary>
        public static int compareCharArray(ref char[] c1, ref char[] c2, ref bool bSortedDes)
        {
            int num = 2;
            int c1Length = c1.Length;
            int c2Length = c2.Length;
            bool bCount = c1Length != c2Length;
            if (bCount)
            {
                num = 3;
            }
            else
            {
                // The loop keeps scanning after a mismatch, but the result stays 4 once set.
                for (int i = 0; i < c1Length; i++)
                {
                    bool b1 = c1[i] == c2[i];
                    if (!b1)
                    {
                        num = 4;
                    }
                }
            }
            for (int j = 0; j < c1Length; j++)
            {
                c1[j] = ' ';
            }
            for (int k = 0; k < c2Length; k++)
            {
                c2[k] = ' ';
            }
            bSortedDes = c1Length != c2Length;
            return num;
        }

        /// <summary>
        /// Compares element by element, returning false early on a length mismatch or at the first
        /// differing char; unlike the ref overload, it leaves both arrays intact.
        /// </summary>
        public static bool compareCharArray(char[] c1, char[] c2)
        {
            int length = c1.Length;
            int num2 = c2.Length;
            bool flag2 = length == num2;
            if (!flag2)
            {
                return false;
            }
            for (int i = 0; i < length; i++)
            {
                flag2 = c1[i] == c2[i];
                if (!flag2)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Produces the same total as calMoney under the same rules for n, s and a, including the
        /// zero floor, but does not report the step amounts; c=1000, n=10, s=5, a=10 also returns
        /// 1149.
        /// </summary>
        public static int efMoney(int c, int n, int s, int a)
        {
            int efficientMoney;
            int majorMoney = c;
            int num4;
            if (n > 0 && n <= 100)
            {
                num4 = majorMoney * n / 100;
            }
            else
            {
                num4 = n;
            }
            majorMoney += num4;
            if (s > 0 && s <= 100)
            {
                num4 = majorMoney * s / 100;
            }
            else
            {
                num4 = s;
            }
            majorMoney -= num4;
            if (a > 0 && a <= 100)
            {
                num4 = majorMoney * a / 100;
            }
            else
            {
                num4 = 0;
            }
            majorMoney += num4;
            if (majorMoney > 0)
            {
                efficientMoney = majorMoney;
            }
            else
            {
                efficientMoney = 0;
            }
            return efficientMoney;
        }

        /// <summary>
        /// Returns the trailing "(...)" part of str and cuts it, along with the whitespace before
        /// it, from str; for "Coffee (L)" it returns "(L)" and leaves "Coffee". It returns an empty
        /// string with str unchanged when bSplitSub is off, when str has no "(" or when str does
        /// not end with ")".
        /// </summary>
        public static string NameSub(ref string str)
        {
            string result;
            bool bSplit = !bSplitSub;
            if (bSplit)
            {
                result = "";
            }
            else
            {
                // The last "(" is used, so "Tea (hot) (L)" splits into "Tea (hot)" and "(L)".
                int lastIndex = str.LastIndexOf("(");
                bool bEnd = lastIndex != -1;
                if (!bEnd)
                {
                    result = "";
                }
                else
                {
                    bEnd = !str.EndsWith(")");
                    if (bEnd)
                    {
                        result = "";
                    }
                    else
                    {
                        string subName = str.Substring(lastIndex);
                        // An empty char array makes TrimEnd strip whitespace.
                        str = str.Substring(0, lastIndex).TrimEnd(new char[0]);
                        result = subName;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Parses str and returns it only when it lies within 0 to 100 inclusive; out-of-range
        /// values and any parse failure give defaultVal, so "150" and "abc" both return -1 by
        /// default.
        /// </summary>
        public static int nGetPercent(string str, int defaultVal = -1)
        {
            try
            {
                int percentValue = Convert.ToInt32(str);
                int unitPrice;
                bool bOut;
                if (percentValue >= 0)
                {
                    bOut = percentValue > 100;
                }
                else
                {
                    bOut = true;
                }
                if (!bOut)
                {
                    unitPrice = percentValue;
                }
                else
                {
                    unitPrice = defaultVal;
                }
                return unitPrice;
            }
            catch
            {
                return defaultVal;
            }
        }

        /// <summary>
        /// Returns whatever int Convert.ToInt32 parses, negatives included; only a thrown
        /// exception, such as on non-numeric or overflowing text, falls back to defaultVal.
        /// </summary>
        public static int nGetPosInt(string str, int defaultVal = -1)
        {
            try
            {
                int num = Convert.ToInt32(str);
                return num;
            }
            catch
            {
                return defaultVal;
            }
        }

        /// <summary>
        /// Returns the later of two boxed DateTime values, or the non-null one when either is null;
        /// when both are null it returns null. When the times are equal, o2 is returned. A non-null
        /// object that is not a DateTime makes the casts throw.
        /// </summary>
        public static object oLeadTime(object o1, object o2)
        {
            object result = o1;
            if (o1 != null)
            {
                // Nếu cả hai đều không null, so sánh giá trị
                if (o2 != null)
                {
                    if ((DateTime)o1 > (DateTime)o2) // Ép kiểu về DateTime
                        result = o1;
                    else
                        result = o2;
                }
                else
                {
                    result = o1;
                }
            }
            else
            {
                result = o2;
            }

            return result;
        }

        /// <summary>
        /// Compares only the date part with the local DateTime.Today, giving fixed labels for
        /// today, the day before and two days before; any other date, future dates included, gets a
        /// prefix and the dd/MM/yyyy form.
        /// </summary>
        public static string sDateNice(DateTime dt)
        {
            string dateTime;
            bool bOut = dt.Date != DateTime.Today;
            if (bOut)
            {
                bOut = dt.Date != DateTime.Today.AddDays(-1.0);
                if (bOut)
                {
                    bOut = dt.Date != DateTime.Today.AddDays(-2.0);
                    if (bOut)
                    {
                        dateTime = "Ngày " + dt.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        dateTime = "Hôm kia";
                    }
                }
                else
                {
                    dateTime = "Hôm qua";
                }
            }
            else
            {
                dateTime = "Hôm nay";
            }
            return dateTime;
        }

        /// <summary>
        /// Maps exact Vietnamese receipt labels to English while bEnglish is set. Matching is
        /// case-sensitive, which is why the upper-case and mixed-case forms of the closing line
        /// have separate cases. Unknown text is returned unchanged.
        /// </summary>
        public static string sLang(string str)
        {
            string result;
            bool bEn = !bEnglish;
            if (bEn)
            {
                result = str;
            }
            else
            {
                switch (str)
                {
                    case "PHIẾU TÍNH TIỀN":
                    case "PHIẾU THANH TOÁN":
                        result = "RECEIPT";
                        break;

                    case "ĐT":
                        result = "TEL";
                        break;

                    case "Bàn":
                        result = "Table";
                        break;

                    case "Phòng":
                        result = "Room";
                        break;

                    case "Nhận":
                        result = "Received";
                        break;

                    case "Thừa":
                        result = "Return";
                        break;

                    case "Thời gian":
                        result = "Time";
                        break;

                    case "Lúc":
                        result = "Time";
                        break;

                    case "Khách hàng":
                        result = "Customer";
                        break;

                    case "Khách":
                        result = "Customer";
                        break;

                    case "Nhân viên":
                        result = "Staff";
                        break;

                    case "TÊN MÓN":
                        result = "ITEM";
                        break;

                    case "MẶT HÀNG":
                        result = "ITEM";
                        break;

                    case "MÓN":
                        result = "ITEM";
                        break;

                    case "HÀNG":
                        result = "ITEM";
                        break;

                    case "SL":
                        result = "QTY";
                        break;

                    case "Đ.GIÁ":
                        result = "PRICE";
                        break;

                    case "T.TIỀN":
                        result = "TOTAL";
                        break;

                    case "TỔNG CỘNG":
                        result = "SUB TOTAL";
                        break;

                    case "Phụ thu":
                        result = "Extra Service";
                        break;

                    case "Giảm giá":
                        result = "Discount";
                        break;

                    case "Ưu đãi thành viên":
                        result = "Member Discount";
                        break;

                    case "TIỀN GIỜ":
                        result = "TIME MONEY";
                        break;

                    case "THÀNH TIỀN":
                        result = "TOTAL";
                        break;

                    case "TIỀN MẶT":
                        result = "TOTAL";
                        break;

                    case "TIỀN THẺ":
                        result = "CARD";
                        break;

                    case "TIẾP KHÁCH":
                        result = "FREE";
                        break;

                    case "GHI NỢ":
                        result = "DEBT";
                        break;

                    case "đ":
                        result = "VND";
                        break;

                    case "HÂN HẠNH ĐƯỢC PHỤC VỤ QUÝ KHÁCH":
                        result = "THANK YOU AND SEE YOU AGAIN";
                        break;

                    case "Hân hạnh được phục vụ quý khách":
                        result = "Thank you and see you again";
                        break;

                    case "Giải pháp được cung cấp bởi":
                        result = "Powered by";
                        break;

                    default:
                        result = str;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Masks a password as one '#' per character; an empty string gives an empty string.
        /// </summary>
        public static string sPassword(string p)
        {
            int length = p.Length;
            string star;
            if (length > 0)
            {
                star = new string('#', p.Length);
            }
            else
            {
                star = "";
            }
            return star;
        }

        /// <summary>
        /// Formats a DateTime as yyyy-MM-dd HH:mm:ss with a 24-hour clock, so the text sorts in
        /// time order. Null and DBNull both yield the text "-1", and any other object that is not a
        /// DateTime makes the cast throw.
        /// </summary>
        public static string sqlDateTime(object t)
        {
            string sqlTextDateTime;
            bool bNotNull = t != null;
            if (bNotNull)
            {
                bNotNull = !(t is DBNull);
            }
            else
            {
                bNotNull = false;
            }
            if (bNotNull)
            {
                DateTime dt = (DateTime)t;
                sqlTextDateTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                sqlTextDateTime = "-1";
            }
            return sqlTextDateTime;
        }

        /// <summary>
        /// Strips accents: FormD splits accented letters into a base letter plus combining marks,
        /// which the regex then removes, so "Bàn" becomes "Ban".
        /// </summary>
        public static string toUnSign(string s)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("\\p{IsCombiningDiacriticalMarks}+");
            string temp = s.Normalize(System.Text.NormalizationForm.FormD);
            // đ and Đ are letters of their own with no decomposition, so FormD leaves them as they
            // are and they are replaced explicitly here.
            return regex.Replace(temp, String.Empty).Replace('đ', 'd').Replace('Đ', 'D');
        }
    }
}
