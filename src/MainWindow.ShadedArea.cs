/*
 * Builds a lookup table where each row pairs an amount, stored as text in steps of 50, with five
 * Yes/No flags. Flag columns further to the right stay Yes up to higher amounts. Rows above 2000
 * are generated up to maxIncome, and all their flags are No.
 */
using System.Windows;





namespace CalroTo
{
    public partial class MainWindow : Window
    {
        #region Tables of data
        /// <summary>
        /// Creates a new table on each call, so a caller can change the result without affecting
        /// later calls.
        /// </summary>
        private System.Data.DataTable ScheduleIncomeShadedArea()
        {
            System.Data.DataTable t = new System.Data.DataTable();
            // The six columns get no names, so DataTable assigns default ones. The first column
            // holds the amount and the other five hold the flags, so callers must read them by
            // position or by those default names.
            t.Columns.Add(); t.Columns.Add(); t.Columns.Add(); t.Columns.Add();
            t.Columns.Add(); t.Columns.Add();
            t.Rows.Add("150", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("150", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("200", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("250", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("300", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("350", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("400", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("450", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("500", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("550", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("600", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("650", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("700", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("750", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("800", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("850", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("900", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("950", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1000", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1050", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1100", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1150", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1200", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1250", "Yes", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1300", "Yes", "Yes", "Yes", "Yes", "Yes");

            // From 1350 the first flag column is No. Once a column turns No, it stays No for every
            // higher amount.
            t.Rows.Add("1350", "No", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1400", "No", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1450", "No", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1500", "No", "Yes", "Yes", "Yes", "Yes");
            t.Rows.Add("1550", "No", "Yes", "Yes", "Yes", "Yes");

            t.Rows.Add("1600", "No", "No", "Yes", "Yes", "Yes");
            t.Rows.Add("1650", "No", "No", "Yes", "Yes", "Yes");
            t.Rows.Add("1700", "No", "No", "Yes", "Yes", "Yes");

            t.Rows.Add("1750", "No", "No", "No", "Yes", "Yes");
            t.Rows.Add("1800", "No", "No", "No", "Yes", "Yes");
            t.Rows.Add("1850", "No", "No", "No", "Yes", "Yes");

            // Only the last flag column is still Yes here, and it stays Yes through 2000.
            t.Rows.Add("1900", "No", "No", "No", "No", "Yes");
            t.Rows.Add("1950", "No", "No", "No", "No", "Yes");
            t.Rows.Add("2000", "No", "No", "No", "No", "Yes");

            // With maxIncome 2120, this loop adds rows for 2050 and 2100. With maxIncome below
            // 2050, it adds no rows.
            for (int amount = 2050; amount <= maxIncome; amount += 50)
            {
                // Invariant culture keeps the amount text the same whatever the culture settings
                // of the current thread.
                t.Rows.Add(amount.ToString(System.Globalization.CultureInfo.InvariantCulture), "No", "No", "No", "No", "No");
            }
            return t;
        }
        #endregion

    }
}
