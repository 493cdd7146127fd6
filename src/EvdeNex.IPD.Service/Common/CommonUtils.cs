/*
 * Static helpers that turn loosely typed values into strings, numbers and dates with a fallback
 * instead of an exception, and test strings against numeric or letter patterns. They also compare
 * two DataTables by columns and cells, copy DataTable rows onto objects by property name, and
 * build compact GUID strings and weighted string lengths. ObjToInt relies on isInt. ObjToDecimal
 * and ObjToDouble pass the object's ToString text to StrToDecimal and StrToDouble, which only
 * parse text that passes a pattern test. CompareDataTable calls CompareColumn before it looks at
 * any cell, and no method keeps state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Web;

namespace dorrodor.IPD.Common
{
    public static class CommonUtils
    {
        #region 对象转换

        /// <summary>
        /// object转成字符串类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>object转成字符串类型</returns>
        public static string ObjectToStr(this object obj)
        {
            // Null becomes an empty string; any other value is rendered with ToString and trimmed,
            // so " ab " gives "ab".
            if (obj == null)
                return "";
            else
                return obj.ToString().Trim();
        }

        /// <summary>
        /// object转换成Int
        /// </summary>
        /// <param name="obj">object对象</param>
        /// <returns>转换后的int类型结果</returns>
        public static int ObjToInt(object obj)
        {
            // isInt has already proven the text parses, so int.Parse cannot fail here; both accept
            // surrounding whitespace and a leading sign, so " -42 " yields -42.
            if (isInt(obj))
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                // Null, blank, non-integer text such as "5.0" and values beyond the Int32 range
                // such as "3000000000" all give 0, the same as a real zero.
                return 0;
            }
        }

        public static bool isInt(object o)
        {
            if (o == null)
            {
                return false;
            }
            else if (o.ToString().Trim().Length == 0)
            {
                return false;
            }
            else
            {
                int result = 0;

                if (!int.TryParse(o.ToString(), out result))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

        }

        /// <summary>
        /// object 转换成Decimal
        /// </summary>
        /// <param name="expression">object 对象</param>
        /// <param name="defValue">缺省值</param>
        /// <returns></returns>
        public static decimal ObjToDecimal(object expression, decimal defValue)
        {
            if (expression != null)
                return StrToDecimal(expression.ToString(), defValue);

            return defValue;
        }
        /// <summary>
        /// object 转换成Double
        /// </summary>
        /// <param name="expression">object 对象</param>
        /// <param name="defValue">缺省值</param>
        /// <returns></returns>
        public static double ObjToDouble(object expression, double defValue)
        {
            if (expression != null)
                return StrToDouble(expression.ToString(), defValue);

            return defValue;
        }

        /// <summary>
        /// string 转换成 double
        /// </summary>
        /// <param name="expression">string 字符串</param>
        /// <param name="defValue">缺省值</param>
        /// <returns></returns>
        public static double StrToDouble(string expression, double defValue)
        {
            if (expression == null)
                return defValue;
            double intValue = defValue;
            if (expression != null)
            {
                // The pattern needs a leading minus or digit, then digits, then optionally a dot
                // followed by word characters: "-3.5" and "12" are parsed, while ".5", "+1", "1e5"
                // and " 1" skip parsing and return defValue.
                bool IsDouble = Regex.IsMatch(expression, @"^([-]|[0-9])[0-9]*(\.\w*)?$");
                if (IsDouble)
                    double.TryParse(expression, out intValue);
            }
            return intValue;
        }
        /// <summary>
        /// string 转换成 decimal
        /// </summary>
        /// <param name="expression">string 字符串</param>
        /// <param name="defValue">缺省值</param>
        /// <returns></returns>
        public static decimal StrToDecimal(string expression, decimal defValue)
        {
            if (expression == null)
                return defValue;

            decimal intValue = defValue;
            if (expression != null)
            {
                // Same gate as StrToDouble: "-7.25" becomes -7.25m, while "1,000" fails the
                // pattern and returns defValue.
                bool IsDecimal = Regex.IsMatch(expression, @"^([-]|[0-9])[0-9]*(\.\w*)?$");
                if (IsDecimal)
                    decimal.TryParse(expression, out intValue);
            }
            return intValue;
        }
        /// <summary>
        /// 将字符串转换成日期格式
        /// </summary>
        /// <param name="str"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static DateTime StrToDateTime(string str, DateTime defValue)
        {
            // Null or empty text returns defValue without parsing; other text goes through
            // DateTime.TryParse under the current culture, and text it rejects also returns
            // defValue.
            if (!string.IsNullOrEmpty(str))
            {
                DateTime dateTime;
                if (DateTime.TryParse(str, out dateTime))
                    return dateTime;
            }
            return defValue;
        }
        /// <summary>
        /// 正则表达式替换非数字字符串, 是数字返回true
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumber(this string str)
        {
            // The input is rejected if it has any character other than a digit, dot or minus, two
            // dots with only digits between them (e.g. "1.2.3"), or two minus signs with only
            // digits between them.
            Regex delNumber = new Regex(@"[^0-9.-]");
            Regex regex1 = new Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
            Regex regex2 = new Regex(@"[0-9]*[-][0-9]*[-][0-9]*");
            string reg1Str = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string reg2Str = @"^([-]|[0-9])[0-9]*$";
            // Whatever survives must fit regex3: an optional leading minus, dot or minus-dot, then
            // digits ending in a digit, or a plain signed integer. "-1.5", "-.5" and "10" pass;
            // "5.", "1-2" and "" fail. A null string throws from Regex.IsMatch.
            Regex regex3 = new Regex("(" + reg1Str + ")|(" + reg2Str + ")");

            if (delNumber.IsMatch(str) || regex1.IsMatch(str) || regex2.IsMatch(str) || (!regex3.IsMatch(str)))
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 正则式验证数字范围（长度）
        /// </summary>
        /// <param name="s">要验证的字符串</param>
        /// <param name="precision">数值类型预设精度，这个数值会算上小数点，所以真实精度需要在这真实精度上加上1</param>
        /// <param name="scale">数值类型预设定标小数的位置</param>
        /// <returns>返回bool，true = 验证成功</returns>
        public static bool IsNumber(string s, int precision, int scale)
        {
            if (precision == 0 && scale == 0)
            {
                return false;
            }
            // The group opened here is left unclosed on purpose: with a positive scale it is
            // copied again after the '|', so both alternatives share the same limit on integer
            // digits.
            string pattern = @"(^\d{1," + precision.ToString() + "}";
            if (scale > 0)
            {
                // For precision 5 and scale 2 the result is (^\d{1,5}\.\d{0,2}$)|(^\d{1,5}$), so
                // "12345.67" and "12." pass while "123456", "-1" and ".5" fail; with scale 0 only
                // (^\d{1,5}$) is built.
                pattern += @"\.\d{0," + scale.ToString() + "}$)|" + pattern;
            }
            pattern += "$)";
            return Regex.IsMatch(s, pattern);
        }

        /// <summary>
        /// 是否全英文
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <returns></returns>
        public static bool IsEnglish(string input)
        {
            // Only ASCII letters match, one or more, so digits, spaces, accented letters and the
            // empty string give false; a null input throws.
            string pattern = "^[A-Za-z]+$";
            Regex rEnglish = new Regex(pattern);
            return rEnglish.IsMatch(input);
        }

        /// <summary>
        /// 对比两个DataTable数据相等性
        /// 行数相等
        /// 列相等
        /// 数据相等
        /// </summary>
        /// <param name="dtA"></param>
        /// <param name="dtB"></param>
        /// <returns></returns>
        public static bool CompareDataTable(DataTable dtA, DataTable dtB)
        {
            // 行数相等
            if (dtA.Rows.Count == dtB.Rows.Count)
            {
                // 列相等
                if (CompareColumn(dtA.Columns, dtB.Columns))
                {
                    // 数据相等              
                    for (int i = 0; i < dtA.Rows.Count; i++)
                    {
                        // Cells are compared by row and column position with object.Equals on the
                        // boxed values. Two DBNull cells are equal because DBNull.Value is a
                        // single instance, and the first cell that differs ends the scan with
                        // false.
                        for (int j = 0; j < dtA.Columns.Count; j++)
                        {
                            if (dtA.Rows[i][j].Equals(dtB.Rows[i][j]))
                            {
                                continue;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 用来比较DataTable中列是否相等
        /// </summary>
        /// <param name="dcA"></param>
        /// <param name="dcB"></param>
        /// <returns></returns>
        public static bool CompareColumn(DataColumnCollection dcA, DataColumnCollection dcB)
        {
            if (dcA.Count == dcB.Count)
            {
                // Each column of dcA must be found by name in dcB with the same DataType; column
                // order is not checked here.
                foreach (DataColumn DC in dcA)
                {
                    if (dcB.IndexOf(DC.ColumnName) > -1)
                    {
                        if (DC.DataType != dcB[dcB.IndexOf(DC.ColumnName)].DataType)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 将一个DataTable转换成List集合
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt) where T : class, new()
        {
            // 定义集合 
            List<T> ts = new List<T>();

            string tempName = string.Empty;

            foreach (DataRow dr in dt.Rows)
            {
                // A new T is made for each row, and its public properties are read by reflection.
                // Each property whose name matches a column receives that cell's value. Properties
                // with no matching column, or with a DBNull cell, keep what the parameterless
                // constructor set.
                T t = new T();
                // 获得此模型的公共属性 
                System.Reflection.PropertyInfo[] propertys = t.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo pi in propertys)
                {
                    tempName = pi.Name;  // 检查DataTable是否包含此列 

                    if (dt.Columns.Contains(tempName))
                    {
                        object value = dr[tempName];
                        if (value != DBNull.Value)
                        {
                            // SetValue does no type conversion, so an Int64 column copied into an
                            // int property throws ArgumentException.
                            pi.SetValue(t, value, null);
                        }
                    }
                }
                ts.Add(t);
            }
            return ts;
        }

        /// <summary>
        /// 获取GUID
        /// </summary>
        /// <returns></returns>
        public static string getGuid()
        {
            // Guid.ToString gives 36 characters in hyphenated hex groups; dropping the four
            // hyphens and upper-casing leaves 32 upper-case hex characters.
            return System.Guid.NewGuid().ToString().Replace("-", "").ToUpper();
        }

        /// <summary>
        /// 获取字符串长度
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int GetLength(this string str)
        {
            // A null string throws NullReferenceException here, because the extension call still
            // reaches Length.
            if (str.Length == 0)
                return 0;
            // ASCIIEncoding turns each character it cannot encode into '?', which is byte 63. Each
            // non-ASCII character therefore counts 3 and each ASCII character counts 1, so "ab中"
            // gives 1 + 1 + 3 = 5. A literal '?' in the input also counts 3.
            ASCIIEncoding ascii = new ASCIIEncoding();
            int tempLen = 0;
            byte[] s = ascii.GetBytes(str);
            for (int i = 0; i < s.Length; i++)
            {
                if ((int)s[i] == 63)
                {
                    tempLen += 3;
                }
                else
                {
                    tempLen += 1;
                }
            }
            return tempLen;
        }
        #endregion

    }
}
