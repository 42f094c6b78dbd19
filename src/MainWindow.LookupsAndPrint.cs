/*
 * Looks up support amounts from income schedule tables, picks the smaller of two support figures,
 * blanks step 9 results for a parent whose mean-tested field says Y and who also has an X mark,
 * and prints the statement tabs. Both lookups share the rowval and tempval fields with the rest of
 * the window and reset them on each call, so a result only stands until the next lookup runs.
 * Printing hides the tab headers and print buttons, sends TabControl2 through ProgramPaginator and
 * the system print dialog, then shows them again. A mouse entering one element starts a new copy
 * of the program and closes this one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System.Data;

namespace CalroTo
{
    public partial class MainWindow : Window
    {
        #region - Global Functions
        /// <summary>
        /// Walks the schedule rows until column 0 reaches income or equals maxIncome, then steps
        /// back one row. With column 0 holding 0, 100, 200 and income 150, the loop reads all
        /// three rows, rowval ends at 3 and drops to 2, so the row for 200 is used. This is the
        /// first row at or above income. An income of zero or below never enters the loop and
        /// stays on the first row.
        /// </summary>
        private string IsIncomeInShadedArea(decimal income, int colVal)
        {
            rowval = 0;
            tempval = 0m;
            holdit = 0m;
            DataTable dt = ScheduleIncomeShadedArea();

            // tempval starts at 0 so the first row is always read when income is positive. The
            // maxIncome test stops the walk at the top bracket rather than running past the
            // table's last row.
            while (tempval != maxIncome && tempval < income)
            {
                tempval = Convert.ToDecimal(dt.Rows[rowval][0]);
                rowval++;
            }
            if (rowval > 0) { rowval--; }
            // colVal picks which column of the chosen row to return, and the cell comes back in
            // its string form rather than as a number, unlike ShareBcsoIncome.
            return dt.Rows[rowval][colVal].ToString();
        }

        /// <summary>
        /// Does the same bracket walk as IsIncomeInShadedArea but over the Schedule table, and
        /// returns a decimal. Income 100 against column 0 rows 0, 100, 200 stops on the 100 row
        /// itself, because the loop ends as soon as column 0 is no longer below income.
        /// </summary>
        private decimal ShareBcsoIncome(decimal income, int colVal)
        {
            rowval = 0;
            tempval = 0m;
            holdit = 0m;
            DataTable dt = Schedule();

            while (tempval != maxIncome && tempval < income)
            {
                tempval = Convert.ToDecimal(dt.Rows[rowval][0]);
                rowval++;
            }
            if (rowval > 0) { rowval--; }
            // Convert.ToDecimal throws when the cell can't be converted, for example when it holds
            // text that is not a number.
            return Convert.ToDecimal(dt.Rows[rowval][colVal]);
        }

        /// <summary>
        /// Returns true only for the exact texts "0", "0.0" and "0.00". Null or empty text gives
        /// false, and so do "0.000", " 0" and "-0", even though they also read as zero.
        /// </summary>
        private bool IsTextValueZero(string txtValue)
        {
            if(!string.IsNullOrEmpty(txtValue))
            {
                if(txtValue == "0" || txtValue == "0.00" || txtValue == "0.0")
                {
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
         /// Returns the smaller of the shared figure and the parsed SSR figure. An SSR of "N/A" in
         /// any letter case, or any text that parses to zero, means there is no cap, and the shared
         /// figure comes back unchanged. Any other text must parse as a decimal, or decimal.Parse
         /// throws.
         /// </summary>
         private decimal FindMinBCSO(decimal sharedBCSO, string SSRBCSO)
        {
            decimal ssr;

            if(SSRBCSO.ToUpper() == "N/A")
            {
                    ssr = 0m;
            }
            else
            {
                ssr = decimal.Parse(SSRBCSO);
            }
            if(ssr == 0)
            {
                return sharedBCSO;
            }
            else
            {
                // With shared 500 and SSR "320", the result is 320. When the two are equal, ssr is
                // returned, which is the same value.
                if(sharedBCSO < ssr)
                {
                    return sharedBCSO;
                }
                else
                {
                    return ssr;
                }
            }
           
        }

        /// <summary>
        /// Takes both figures as text. A shared value of "N/A" counts as 0, and an SSR of "N/A"
        /// returns the shared value as it is. With shared "N/A" and SSR "250", shared becomes 0, 0
        /// is below 250, and the result is 0.
        /// </summary>
        private decimal FindMinCalBCSO(string SharedBCSO, string SSRBCSO)
        {
            decimal shared;

            if(SharedBCSO.ToUpper() == "N/A")
            {
                shared = 0m;
            }
            else
            {
                shared = decimal.Parse(SharedBCSO);
            }
            if(SSRBCSO.ToUpper() == "N/A")
            {
                return shared;
            }
            else
            {
                decimal ssr = decimal.Parse(SSRBCSO);
                // Unlike FindMinBCSO, an SSR that parses to 0 is not skipped, so shared "400" with
                // SSR "0" returns 0.
                if(shared < ssr)
                {
                    return shared;
                }
                else
                {
                    return ssr;
                }
            }
        }

        /// <summary>
        /// Overwrites one or both parents' step 9 result boxes with "N/A" or "0.00" when that
        /// parent's mean-tested field is Y. The Y test ignores case through ToUpper, but the mark
        /// boxes must hold an uppercase X exactly.
        /// </summary>
        private void ResetIncomesForMeanTested()
        {
            // The first branch covers both parents marked on ARP. The else-if chain means the
            // single-parent branches run only when that joint test fails, so one parent's reset
            // still happens when only that parent is marked.
            if(step9MeanTestedIncMother.Text.ToUpper() == "Y" && step9MtMotherArp.Text == "X" && step9MeanTestedIncFather.Text.ToUpper() == "Y" && step9MtFatherArp.Text == "X")
            {
                step9MtMotherAvgDays.Text = "N/A";
                step9MotherPTA68.Text = "N/A";
                step9MotherAdjBCSO68.Text = "N/A";
                step9MotherPTA92.Text = "N/A";
                step9MotherAdjBCSO92.Text = "N/A";
                step9MtAdjbcsoMother.Text = "0.00";
                step9MtAsoMother.Text = "0.00";
                step9MtPcsoMother.Text = "0.00";
                step9MtFcsoMother.Text = "0.00";
                step9MtFinalcsoMother.Text = "0.00";
                step9MtFatherAvgDays.Text = "N/A";
                step9FatherPTA68.Text = "N/A";
                step9FatherAdjBCSO68.Text = "N/A";
                step9FatherPTA92.Text = "N/A";
                step9FatherAdjBCSO92.Text = "N/A";
                step9MtAdjbcsoFather.Text = "0.00";
                step9MtAsoFather.Text = "0.00";
                step9MtPcsoFather.Text = "0.00";
                step9MtFcsoFather.Text = "0.00";
                step9MtFinalcsoFather.Text = "0.00";

            }
            else if(step9MeanTestedIncMother.Text.ToUpper() == "Y" && step9MtMotherArp.Text == "X")
            {
                step9MtMotherAvgDays.Text = "N/A";
                step9MotherPTA68.Text = "N/A";
                step9MotherAdjBCSO68.Text = "N/A";
                step9MotherPTA92.Text = "N/A";
                step9MotherAdjBCSO92.Text = "N/A";
                step9MtAdjbcsoMother.Text = "0.00";
                step9MtAsoMother.Text = "0.00";
                step9MtPcsoMother.Text = "0.00";
                step9MtFcsoMother.Text = "0.00";
                step9MtFinalcsoMother.Text = "0.00";
            }
            else if(step9MeanTestedIncFather.Text.ToUpper() == "Y" && step9MtFatherArp.Text == "X")
            {
                step9MtFatherAvgDays.Text = "N/A";
                step9FatherPTA68.Text = "N/A";
                step9FatherAdjBCSO68.Text = "N/A";
                step9FatherPTA92.Text = "N/A";
                step9FatherAdjBCSO92.Text = "N/A";
                step9MtAdjbcsoFather.Text = "0.00";
                step9MtAsoFather.Text = "0.00";
                step9MtPcsoFather.Text = "0.00";
                step9MtFcsoFather.Text = "0.00";
                step9MtFinalcsoFather.Text = "0.00";
            }

            // These split tests run after the ARP chain whatever its outcome, so a parent is reset
            // if either the ARP box or the split box holds X. Running a reset twice leaves the
            // same values.
            if(step9MeanTestedIncMother.Text.ToUpper() == "Y" && step9MtMotherSplit.Text == "X")
            {
                step9MtMotherAvgDays.Text = "N/A";
                step9MotherPTA68.Text = "N/A";
                step9MotherAdjBCSO68.Text = "N/A";
                step9MotherPTA92.Text = "N/A";
                step9MotherAdjBCSO92.Text = "N/A";
                step9MtAdjbcsoMother.Text = "0.00";
                step9MtAsoMother.Text = "0.00";
                step9MtPcsoMother.Text = "0.00";
                step9MtFcsoMother.Text = "0.00";
                step9MtFinalcsoMother.Text = "0.00";
            }
            if(step9MeanTestedIncFather.Text.ToUpper() == "Y" && step9MtFatherSplit.Text == "X")
            {
                step9MtFatherAvgDays.Text = "N/A";
                step9FatherPTA68.Text = "N/A";
                step9FatherAdjBCSO68.Text = "N/A";
                step9FatherPTA92.Text = "N/A";
                step9FatherAdjBCSO92.Text = "N/A";
                step9MtAdjbcsoFather.Text = "0.00";
                step9MtAsoFather.Text = "0.00";
                step9MtPcsoFather.Text = "0.00";
                step9MtFcsoFather.Text = "0.00";
                step9MtFinalcsoFather.Text = "0.00";
            }

        }
        #endregion

        #region - Buttons

        /// <summary>
        /// The paginator is built from TabControl2 before the tabs are hidden. The tabs and print
        /// buttons stay hidden while the dialog is open and while the document prints.
        /// </summary>
        private void PrintStatements(object sender, RoutedEventArgs e)
        {
            ProgramPaginator paginator = new ProgramPaginator(TabControl2);
            HideTabs();
            PrintDialog printDialog = new PrintDialog();
            // ShowDialog returns false on cancel, which skips printing. The page size is taken
            // from the printable area of the chosen printer and must be set before PrintDocument
            // runs. The second argument is the job description shown in the print queue.
            if (printDialog.ShowDialog().Value)
            {
                paginator.PageSize = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                printDialog.PrintDocument(paginator, "ISCalculatorV5");
            }
            // Restores the tabs and buttons whether the user printed or cancelled.
            ShowTabs();

        }

        /// <summary>
        /// Hides every tab header and all nine print buttons. ShowTabs must list the same elements,
        /// or anything added here stays hidden after printing.
        /// </summary>
        private void HideTabs()
        {
            TabWelcome.Visibility = System.Windows.Visibility.Hidden;
            Tab1.Visibility = System.Windows.Visibility.Hidden;
            Tab2.Visibility = System.Windows.Visibility.Hidden;
            Tab3.Visibility = System.Windows.Visibility.Hidden;
            Tab4.Visibility = System.Windows.Visibility.Hidden;
            Tab5.Visibility = System.Windows.Visibility.Hidden;
            Tab6.Visibility = System.Windows.Visibility.Hidden;
            Tab7.Visibility = System.Windows.Visibility.Hidden;
            Tab8.Visibility = System.Windows.Visibility.Hidden;
            TabReset.Visibility = System.Windows.Visibility.Hidden;
            Tab9.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave1.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave2.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave3.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave4.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave5.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave6.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave7.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave8.Visibility = System.Windows.Visibility.Hidden;
            btnPrintSave9.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Mirrors HideTabs element for element, setting each one back to Visible.
        /// </summary>
        private void ShowTabs()
        {
            TabWelcome.Visibility = System.Windows.Visibility.Visible;
            Tab1.Visibility = System.Windows.Visibility.Visible;
            Tab2.Visibility = System.Windows.Visibility.Visible;
            Tab3.Visibility = System.Windows.Visibility.Visible;
            Tab4.Visibility = System.Windows.Visibility.Visible;
            Tab5.Visibility = System.Windows.Visibility.Visible;
            Tab6.Visibility = System.Windows.Visibility.Visible;
            Tab7.Visibility = System.Windows.Visibility.Visible;
            Tab8.Visibility = System.Windows.Visibility.Visible;
            TabReset.Visibility = System.Windows.Visibility.Visible;
            Tab9.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave1.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave2.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave3.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave4.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave5.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave6.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave7.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave8.Visibility = System.Windows.Visibility.Visible;
            btnPrintSave9.Visibility = System.Windows.Visibility.Visible;
        }

        #endregion


        #region - Protect Program

        /// <summary>
        /// Starts a new process from the running assembly's file, then shuts this instance down.
        /// Anything typed into the current window is lost, because the new copy begins from
        /// scratch. The new process is started before the shutdown call.
        /// </summary>
        private void step10MouseEnter(object sender, MouseEventArgs e)
        {
            Process.Start(Application.ResourceAssembly.Location);
            Application.Current.Shutdown();
        }

        #endregion

    }
}
