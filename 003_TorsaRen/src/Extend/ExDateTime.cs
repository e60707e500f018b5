/*
 * Date helpers: Chinese weekday names, the start and end of a date's week, month and year, an age
 * count, a digit string built from chosen date parts, and a range-checked setter for a
 * DateTimePicker.
 */
using System;

namespace TorsaRen.Extend
{
    public static class ExDateTime
    {
        public static System.DateTime cDBDefaultDateTime = new System.DateTime(1753, 1, 1, 0, 0, 0);
        /// <summary>
        /// Indexed by (int)DayOfWeek, where Sunday is 0, so the first entry is Sunday.
        /// </summary>
        private static string[] DayOfWeekToChieseArr = new string[] { "日", "一", "二", "三", "四", "五", "六" };
        public static string DayOfWeekToChiese(System.DayOfWeek week, string firstStr)
        {
            return firstStr + DayOfWeekToChieseArr[(int)week];
        }

        /// <summary>
        /// Weeks start on Sunday, so a Wednesday (3) steps back three days. The time of day is
        /// kept, as in the month helpers.
        /// </summary>
        public static System.DateTime getFirstDateOfWeek(this System.DateTime dt)
        {
            return dt.AddDays(-(int)dt.DayOfWeek);
        }
        public static System.DateTime getLastDateOfWeek(this System.DateTime dt)
        {
            return getFirstDateOfWeek(dt).AddDays(6);
        }
        public static System.DateTime getFirstDateOfMonth(this System.DateTime dt)
        {
            return dt.AddDays(1 - dt.Day);
        }
        /// <summary>
        /// For example, from the 17th of a 30-day month: back to the 1st, forward one month to the
        /// next 1st, then back one day to the 30th. This works for any month length.
        /// </summary>
        public static System.DateTime getLastDateOfMonth(this System.DateTime dt)
        {
            dt = getFirstDateOfMonth(dt);
            dt = dt.AddMonths(1);
            return dt.AddDays(-1);
        }
        public static System.DateTime getFirstDateOfYear(this System.DateTime dt)
        {
            return new System.DateTime(dt.Year, 1, 1);
        }
        public static System.DateTime getLastDateOfYear(this System.DateTime dt)
        {
            return new System.DateTime(dt.Year, 12, 31);
        }

        /// <summary>
        /// Counts whole years by local time: the year difference minus one, plus one once this
        /// year's birthday has been reached. For example, a birthday on month 6 day 10 gives the
        /// lower count on month 6 day 9 and the higher count on day 10.
        /// </summary>
        private static int GetAge(DateTime birthday)
        {
            DateTime dtNow = DateTime.Now;
            return (dtNow.Year - birthday.Year - 1) + ((dtNow.Month < birthday.Month) || (dtNow.Month == birthday.Month && dtNow.Day < birthday.Day) ? 0 : 1);
        }

        /// <summary>
        /// 将日期转换为统一整数形式表达
        /// </summary>
        /// <param name="dt">日期值</param>
        /// <param name="node">从哪个颗粒态向后</param>
        /// <param name="DTSplitSign">分隔符(日期分隔符与时分秒分割符不同)</param>
        /// <returns>将日期转换为统一整数形式表达值</returns>
        public static string DateTimeToUniformStr(DateTime dt, int node, string DTSplitSign)
        {
            // node chooses how many parts are appended, in the order year, month, day, hour,
            // minute, second, millisecond. A node of 0 or less gives "", and 7 or more gives all
            // parts. The same DTSplitSign is inserted before the hour and before the millisecond,
            // and only when it is non-empty.
            return (node >= 1 ? dt.Year.ToUniformString(2, '0') : "") +
                   (node >= 2 ? dt.Month.ToUniformString(2, '0') : "") +
                   (node >= 3 ? dt.Day.ToUniformString(2, '0') : "") +
                   (node >= 4 && !DTSplitSign.IsNullOrEmpty() ? DTSplitSign : "") +
                   (node >= 4 ? dt.Hour.ToUniformString(2, '0') : "") +
                   (node >= 5 ? dt.Minute.ToUniformString(2, '0') : "") +
                   (node >= 6 ? dt.Second.ToUniformString(2, '0') : "") +
                   (node >= 7 && !DTSplitSign.IsNullOrEmpty() ? DTSplitSign : "") +
                   (node >= 7 ? dt.Millisecond.ToUniformString(4, '0') : ""); 
        }

        /// <summary>
        /// 增加dateTimePicker的功能--当Value读出后写入时,对Value越界进行处理
        /// 
        /// 要赋的值越界则赋为min
        /// 要赋的值正常正常赋值
        /// </summary>
        public static void SetDateTimePickerValue(System.Windows.Forms.DateTimePicker dateTimePicker, DateTime value)
        {
            // Setting DateTimePicker.Value outside MinDate–MaxDate throws, so an out-of-range
            // value is replaced by MinDate.
            if ((value >= dateTimePicker.MinDate) && (value <= dateTimePicker.MaxDate))
                dateTimePicker.Value = value;
            else
                dateTimePicker.Value = dateTimePicker.MinDate;
        }


    }
}
