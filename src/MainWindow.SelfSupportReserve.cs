/*
 * Fills the step 9 self-support reserve adjustment fields for each parent whose flag reads "YES"
 * in any letter case. A nonzero share is shown rounded to two places with a dollar sign, and a
 * zero share is shown as "N/A" with a blank sign. Fields for a parent whose flag is not "YES" keep
 * whatever text they already held.
 */
using System;
using System.Windows;


namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void SetBCSOIfSSRApplied()
        {
            // Both flags are compared upper-cased, so "yes" and "Yes" also match.
            if (ssrAdjMotherFlag.ToUpper() == "YES" && ssrAdjFatherFlag.ToUpper() == "YES")
            {
                if (this.motherSSRBCSOShare == 0)
                {
                    step9MotherSSRAdj.Text = "N/A";
                    step9MotherSSRDolloar.Text = " ";
                }
                else
                {
                    // Example: a share of 123.456 rounds to 123.46 and displays as "123.46".
                    step9MotherSSRAdj.Text = Math.Round(motherSSRBCSOShare, 2).ToString("0.00");
                    step9MotherSSRDolloar.Text = "$";
                }


                if (this.fatherSSRBCSOShare == 0)
                {
                    step9FatherSSRAdj.Text = "N/A";
                    step9FatherSSRDolloar.Text = " ";
                }
                else
                {
                    step9FatherSSRAdj.Text = Math.Round(this.fatherSSRBCSOShare, 2).ToString("0.00");
                    step9FatherSSRDolloar.Text = "$";
                }
            }
            else if (ssrAdjMotherFlag.ToUpper() == "YES")
            {
                if (motherSSRBCSOShare == 0)
                {
                    step9MotherSSRAdj.Text = "N/A";
                    step9MotherSSRDolloar.Text = " ";
                }
                else
                {
                    step9MotherSSRAdj.Text = Math.Round(motherSSRBCSOShare, 2).ToString("0.00");
                    step9MotherSSRDolloar.Text = "$";
                }
            }
            else if (ssrAdjFatherFlag.ToUpper() == "YES")
            {
                if (fatherSSRBCSOShare == 0)
                {
                    step9FatherSSRAdj.Text = "N/A";
                    step9FatherSSRDolloar.Text = " ";
                }
                else
                {
                    step9FatherSSRAdj.Text = Math.Round(this.fatherSSRBCSOShare, 2).ToString("0.00");
                    step9FatherSSRDolloar.Text = "$";
                }
            }
        }
    }
}
