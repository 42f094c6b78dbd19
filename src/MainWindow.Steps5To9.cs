/*
 * Validates Steps 5 to 8 of a multi-tab support worksheet, shows help definitions, and fills in
 * the final Step 9 screen. Each step's LostFocus handler first resets its HelpWindow to the
 * default text, then runs its checks, and any failing check overwrites that text with a warning.
 * The default text doubles as a pass flag: only while it is still shown are the later tabs made
 * Focusable. Hovering a step re-runs the previous step's check. Selecting Tab9 copies and rounds
 * the earlier entries, clears the result fields, then calls daycheck().
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;


namespace CalroTo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Validates Step 5 and gates Tabs 6 to 9. Each check below can overwrite HelpWindow5, so
        /// when several checks fail, the one that runs last supplies the visible message.
        /// </summary>
        private void step5LostFocus(object sender, RoutedEventArgs e)
        {
            // This exact string is also the pass test at the end of this method and in
            // step9MouseOver, so rewording it here means rewording it there as well.
            HelpWindow5.Text = "Text will appear here to assist you";


            // if 1 child name is entered but birthdate is missing, warn, and so on for the others


            if (step5ChM1.Text != "" && step5DM1.Text == "" || step5ChM2.Text != "" && step5DM2.Text == "" || step5ChM3.Text != "" && step5DM3.Text == "" || step5ChM4.Text != "" && step5DM4.Text == "" || step5ChM5.Text != "" && step5DM5.Text == "" || step5ChM6.Text != "" && step5DM6.Text == "" || step5ChM7.Text != "" && step5DM7.Text == "" || step5ChM8.Text != "" && step5DM8.Text == "" || step5ChM9.Text != "" && step5DM9.Text == "" || step5ChM10.Text != "" && step5DM10.Text == "" || step5ChF1.Text != "" && step5DF1.Text == "" || step5ChF2.Text != "" && step5DF2.Text == "" || step5ChF3.Text != "" && step5DF3.Text == "" || step5ChF4.Text != "" && step5DF4.Text == "" || step5ChF5.Text != "" && step5DF5.Text == "" || step5ChF6.Text != "" && step5DF6.Text == "" || step5ChF7.Text != "" && step5DF7.Text == "" || step5ChF8.Text != "" && step5DF8.Text == "" || step5ChF9.Text != "" && step5DF9.Text == "" || step5ChF10.Text != "" && step5DF10.Text == "")
            {
                // In the condition above, && binds tighter than ||, so each name/birthdate pair is
                // tested on its own. Any one row with a name but no birthdate fails; for example,
                // step5ChF3 filled and step5DF3 empty.
                HelpWindow5.Text = "Please enter each birthdate for each child listed...";
            }


            // if 1 child birthdate is missing but name is listed, warn, and so on for the others


            if (step5ChM1.Text == "" && step5DM1.Text != "" || step5ChM2.Text == "" && step5DM2.Text != "" || step5ChM3.Text == "" && step5DM3.Text != "" || step5ChM4.Text == "" && step5DM4.Text != "" || step5ChM5.Text == "" && step5DM5.Text != "" || step5ChM6.Text == "" && step5DM6.Text != "" || step5ChM7.Text == "" && step5DM7.Text != "" || step5ChM8.Text == "" && step5DM8.Text != "" || step5ChM9.Text == "" && step5DM9.Text != "" || step5ChM10.Text == "" && step5DM10.Text != "" || step5ChF1.Text == "" && step5DF1.Text != "" || step5ChF2.Text == "" && step5DF2.Text != "" || step5ChF3.Text == "" && step5DF3.Text != "" || step5ChF4.Text == "" && step5DF4.Text != "" || step5ChF5.Text == "" && step5DF5.Text != "" || step5ChF6.Text == "" && step5DF6.Text != "" || step5ChF7.Text == "" && step5DF7.Text != "" || step5ChF8.Text == "" && step5DF8.Text != "" || step5ChF9.Text == "" && step5DF9.Text != "" || step5ChF10.Text == "" && step5DF10.Text != "")
            {
                // This is the mirror case of the check above: a birthdate was entered on a row
                // whose name is empty.
                HelpWindow5.Text = "Please list a child's name for each birthdate listed...";
            }

            // validateNumeric returns false on empty text, so a cleared support box also shows
            // this warning.
            if (!validateNumeric(step5Mdms.Text) || !validateNumeric(step5Fdms.Text))
            {
                HelpWindow5.Text = "All documented monthly support amounts must be numeric values...also, no commas please...";
            }

            // The match is against the literal string "0.00", not a number. With no mother named,
            // a Mdms value of "0" or "" still differs from "0.00" and raises this warning.
            if (mother.Text == "" && step5Mdms.Text != "0.00" || father.Text == "" && step5Fdms.Text != "0.00")
            {
                // This message overrides the numeric warning above, because it is assigned later
                // in the method.
                HelpWindow5.Text = "Please only enter documented support amounts for parents listed in Step 1...";
            }

            // The rows ending in M are tied to mother.Text and the rows ending in F to
            // father.Text. A single named child under a parent left blank in Step 1 is enough to
            // warn.
            if (mother.Text == "" && step5ChM1.Text != ""
                || mother.Text == "" && step5ChM2.Text != ""
                || mother.Text == "" && step5ChM3.Text != ""
                || mother.Text == "" && step5ChM4.Text != ""
                || mother.Text == "" && step5ChM5.Text != ""
                || mother.Text == "" && step5ChM6.Text != ""
                || mother.Text == "" && step5ChM7.Text != ""
                || mother.Text == "" && step5ChM8.Text != ""
                || mother.Text == "" && step5ChM9.Text != ""
                || mother.Text == "" && step5ChM10.Text != ""
                || father.Text == "" && step5ChF1.Text != ""
                || father.Text == "" && step5ChF2.Text != ""
                || father.Text == "" && step5ChF3.Text != ""
                || father.Text == "" && step5ChF4.Text != ""
                || father.Text == "" && step5ChF5.Text != ""
                || father.Text == "" && step5ChF6.Text != ""
                || father.Text == "" && step5ChF7.Text != ""
                || father.Text == "" && step5ChF8.Text != ""
                || father.Text == "" && step5ChF9.Text != ""
                || father.Text == "" && step5ChF10.Text != "")
            {
                HelpWindow5.Text = "Please only enter children for parents listed in Step 1...";
            }


            // take away access to next tab screens if warning popped for this screen:

            if (HelpWindow5.Text == "Text will appear here to assist you")
            {
                // No warning survived the checks, so Tabs 6 to 9 become focusable again.
                Tab6.Focusable = true;
                Tab7.Focusable = true;
                Tab8.Focusable = true;
                Tab9.Focusable = true;
            }
            else
            {
                // Any warning blocks all the later tabs, not just Tab6, because their checks build
                // on this step's entries.
                Tab6.Focusable = false;
                Tab7.Focusable = false;
                Tab8.Focusable = false;
                Tab9.Focusable = false;

            }

        }

        /// <summary>
        /// The content handlers only replace HelpWindow5 with a definition. While such text is
        /// showing, it is not the default string, so step9MouseOver treats it like a warning until
        /// step5LostFocus runs again.
        /// </summary>
        private void step5OtherQualifiedChildContent(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "A child is qualified for the credit available in this part if the parent is legally responsible for the child’s support, the parent is actually supporting the child, the child is not subject to a pre-existing order of support, and the child is not included in the current order under consideration.";

        }

        private void step5OutsideHomeContent(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "Children residing with the parent seeking credit less than 50% of the time.";

        }

        private void step5DocMonSupportContent(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "The dollar amount of documented monetary support actually provided by the parent to the caretaker, such as canceled checks or money orders, over the most recent twelve (12) month period, expressed as a monthly average.  'In kind' remuneration such as food, clothing, diapers or formula is not acceptable for this credit.";
        }

        /// <summary>
        /// Hovering Step 5 re-runs Step 4's check. It passes null as the event args, which is how
        /// every MouseOver handler in this file calls the previous step's LostFocus.
        /// </summary>
        private void step5MouseOver(object sender, MouseEventArgs e)
        {
            step4LostFocus(this, null);
        }

        /// <summary>
        /// This returns whether Double.TryParse accepts the text with the current culture. The
        /// parsed value is thrown away, and empty or null text returns false.
        /// </summary>
        private bool validateNumeric(string number)
        {
            Double number_calc;

            // Leading and trailing spaces are accepted by the default number style, so " 12.5 "
            // counts as numeric.
            if (Double.TryParse(number, out number_calc))
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// This parses as decimal, so "2.5" also returns true. Only the parse result is returned.
        /// </summary>
        private bool validateInteger(string text)
        {
            decimal number_calc;

            // Text beyond the decimal range, such as "1e30" written as digits, fails here even
            // though validateNumeric would accept it.
            if (decimal.TryParse(text, out number_calc))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// This accepts exactly one letter Y or N in either case: "y" and "N" pass, while "yes", "
        /// Y" and null fail. Callers decide whether to trim first.
        /// </summary>
        private bool validateYesOrNo(string text)
        {
            // IsNullOrEmpty is checked first, so ToUpper is never called on null.
            if (!String.IsNullOrEmpty(text) && (text.ToUpper() == "Y" || text.ToUpper() == "N"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// These handlers write definitions into HelpWindow6. They clear no warnings and change no
        /// tab state.
        /// </summary>
        private void step6HealthInsuranceContent(object sender, RoutedEventArgs e)
        {
            HelpWindow6.Text = "If the health insurance premium being paid by the parent covers more than just the children for whom support is being calculated, the amount of the premium should be pro-rated among all individuals covered by the policy and an appropriate amount of the premium should be allocated to the children for whom support is being calculated.";

        }

        private void step6RecurringMedicalExpContent(object sender, RoutedEventArgs e)
        {
            HelpWindow6.Text = "Recurring uninsured medical expenses - amounts of uninsured medical expenses that are paid on a regular basis and can be determined at the time the child support order is being calculated.  The child’s uninsured medical expenses (expressed as a monthly amount) include, but are not limited to, health insurance co-payments, deductibles, and such other costs as are reasonably necessary for orthodontia, dental treatment, asthma treatments, physical therapy, vision care, and any acute or chronic medical/health problem, or mental health illness, including counseling and other medical or mental health expenses, that are not covered by insurance.";

        }

        private void step6WorkRelatedChildcareContent(object sender, RoutedEventArgs e)
        {
            HelpWindow6.Text = "Work-related childcare monthly costs are expenses for the care of the child for whom support is being determined which are due to employment of either parent. In some cases, the tribunal may consider the childcare costs associated with a parent’s job search or the training or education of either parent necessary to obtain a job or enhance earning potential, not to exceed a reasonable time as determined by the tribunal, if the parent proves by a preponderance of the evidence that the job search, job training, or education will benefit the children being supported.";

        }

        /// <summary>
        /// Validates Step 6 and gates Tabs 7 to 9. The nine amounts are mother, father and
        /// caretaker, each for insurance, childcare and recurring medical expenses.
        /// </summary>
        private void step6LostFocus(object sender, RoutedEventArgs e)
        {
            // This reset is the default text that the pass test below compares against.
            HelpWindow6.Text = "Text will appear here to assist you";

            // every amount in this section needs to be a number, else the calculation will NOT happen, and a warning will be issued.

            if (!validateNumeric(this.step6HealthInsuMother.Text) || !validateNumeric(this.step6HealthInsuFather.Text) || !validateNumeric(this.step6HealthInsuCareTaker.Text) || !validateNumeric(this.step6WorkRelatedCareMother.Text) || !validateNumeric(this.step6WorkRelatedCareFather.Text) || !validateNumeric(this.step6WorkRelatedCareCareTaker.Text) || !validateNumeric(this.step6RecurUnInsurMother.Text) || !(validateNumeric(this.step6RecurUnInsurFather.Text)) || !(validateNumeric(this.step6RecurUnInsurCareTaker.Text)))

            {
                HelpWindow6.Text = "All health insurance, medical expense, and childcare amounts must be numeric values...also, no commas please...";
            }
            else if (mother.Text == "" && (Convert.ToDouble(step6HealthInsuMother.Text) > 0 || Convert.ToDouble(step6RecurUnInsurMother.Text) > 0 || Convert.ToDouble(step6WorkRelatedCareMother.Text) > 0) || father.Text == "" && (Convert.ToDouble(step6HealthInsuFather.Text) > 0 || Convert.ToDouble(step6RecurUnInsurFather.Text) > 0 || Convert.ToDouble(step6WorkRelatedCareFather.Text) > 0) || nonParentCareTaker.Text == "" && (Convert.ToDouble(step6HealthInsuCareTaker.Text) > 0 || Convert.ToDouble(step6RecurUnInsurCareTaker.Text) > 0 || Convert.ToDouble(step6WorkRelatedCareCareTaker.Text) > 0))
            {
                // Only amounts above zero count as expenses. For example, father empty with
                // step6HealthInsuFather "25" warns, while "0" or a negative value does not.
                HelpWindow6.Text = "Please only enter expense amounts for parents/caretakers listed in Step 1...";
            }




            // take away access to next tab screens if warning popped for this screen:

            if (HelpWindow6.Text == "Text will appear here to assist you")
            {
                // Step 6 passed, so Tabs 7 to 9 are re-enabled. Tab6 itself stays under Step 5's
                // control.
                Tab7.Focusable = true;
                Tab8.Focusable = true;
                Tab9.Focusable = true;
            }
            else
            {
                // Tab6 is left untouched here, since only step5LostFocus changes it.
                Tab7.Focusable = false;
                Tab8.Focusable = false;
                Tab9.Focusable = false;
            }

        }

        /// <summary>
        /// Hovering Step 6 re-validates Step 5, which can in turn re-enable or block Tabs 6 to 9.
        /// </summary>
        private void step6MouseOver(object sender, MouseEventArgs e)
        {
            step5LostFocus(this, null);
        }

        private void step7CurrentSupportAmtContent(object sender, RoutedEventArgs e)
        {
            HelpWindow7.Text = "The monthly amount of the current child support order in the case under consideration, excluding arrearage payments.";
        }

        /// <summary>
        /// This handler shows a fixed definition only. Nothing in this file reads the dollar figure
        /// in the text.
        /// </summary>
        private void step7LowIncomeProvContent(object sender, RoutedEventArgs e)
        {
            HelpWindow7.Text = "Low-income provider is a person who is not willfully and voluntarily unemployed or underemployed when working at his/her full capacity according to his/her education and experience and has an adjusted gross income at or below the federal poverty level for a single adult.  As of the effective date of the rules, the federal poverty level for a single adult is nine thousand three hundred ten dollars ($10,400) annual gross income, which shall remain in effect until updated by the Department.";

        }

        private void step7FlatPercentContent(object sender, RoutedEventArgs e)
        {
            HelpWindow7.Text = "A child support order which was entered under guidelines which require a certain percentage of the obligor's income to be paid as child support. In Quarelix, this would include any order entered prior to January 18, 2005.";

        }

        /// <summary>
        /// Validates Step 7 and gates Tabs 8 and 9. All three checks set a message independently,
        /// so the last failing one wins.
        /// </summary>
        private void step7LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow7.Text = "Text will appear here to assist you";

            // An empty current order amount fails validateNumeric too, so the field needs a value
            // such as 0.
            if (!validateNumeric(this.step7CurrChildSuppMother.Text))
            {
                HelpWindow7.Text = "The current order amount must be numeric values...also, no commas please...";
            }

            if (!validateNumeric(this.step7CurrChildSuppFather.Text))
            {
                HelpWindow7.Text = "The current order amount must be numeric values...also, no commas please...";
            }

            // The text is checked untrimmed, so a padded "Y " is rejected here.
            if (!validateYesOrNo(this.step7FlatPercentOrder.Text))
            {
                HelpWindow7.Text = "Please Enter Y for Yes, Otherwise N for Flat Percentage Order";
            }



            // take away access to next tab screen if warning popped for this screen:

            if (HelpWindow7.Text == "Text will appear here to assist you")
            {
                // Only Tabs 8 and 9 depend on Step 7. Earlier tabs keep the state set by their own
                // steps.
                Tab8.Focusable = true;
                Tab9.Focusable = true;
            }
            else
            {
                Tab8.Focusable = false;
                Tab9.Focusable = false;
            }
        }


        /// <summary>
        /// Hovering Step 7 re-runs Step 6's check and its tab gating.
        /// </summary>
        private void step7MouseOver(object sender, MouseEventArgs e)
        {
            step6LostFocus(this, null);
        }

        private void step8DeviationContent(object sender, RoutedEventArgs e)
        {
            HelpWindow8.Text = "Possible deviations (expressed as a monthly amount) include extraordinary educational expenses, special expenses (including, but not limited to, summer camp, music or art lessons, travel, school-sponsored extra-curricular activities, such as band, clubs, and athletics, and other activities intended to enhance the athletic, social or cultural development of a child), time-related travel expenses, extreme economic hardship, rebuttal of statutory threshold, and deviations for low-income persons.";
        }

        /// <summary>
        /// Validates Step 8. Unlike the earlier steps it sets no tab focusability itself;
        /// step9MouseOver reads HelpWindow8 afterwards to decide on Tab9.
        /// </summary>
        private void step8LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow8.Text = "Text will appear here to assist you";

            // The father checks below run after these, so a father warning replaces a mother
            // warning.
            if (!validateNumeric(this.step8DeviationAmtMother.Text))
            {
                HelpWindow8.Text = "Recurring medical expenses and/or deviation amounts must be numeric values...also, no commas please...";
            }

            if (validateNumeric(this.step8DeviationAmtMother.Text) && Convert.ToDouble(step8DeviationAmtMother.Text) != 0 && step8Decription.Text == "")
            {
                HelpWindow8.Text = "Please provide a brief explanation of the deviation(s)...";
            }

            if (!validateNumeric(this.step8DeviationAmtFather.Text))
            {
                HelpWindow8.Text = "Recurring medical expenses and/or deviation amounts must be numeric values...also, no commas please...";
            }

            if (validateNumeric(this.step8DeviationAmtFather.Text) && Convert.ToDouble(step8DeviationAmtFather.Text) != 0 && step8Decription.Text == "")
            {
                HelpWindow8.Text = "Please provide a brief explanation of the deviation(s)...";
            }

            // Both minimum-order fields are trimmed, then must be Y or N in either case, so " y "
            // is accepted.
            if (!validateYesOrNo(step8AdjMinOrderMother.Text.Trim()) || !validateYesOrNo(step8AdjMinOrderFather.Text.Trim()))
            {
                HelpWindow8.Text = "For Adjusted for Minimum order, Please Enter Y for Yes, Otherwise N";
            }

        }

        /// <summary>
        /// This is a definition text only. The minimum-order rule it describes is not applied
        /// anywhere in this file.
        /// </summary>
        private void step8AdjMinOrderContent(object sender, RoutedEventArgs e)
        {
            HelpWindow8.Text = "Y’ for Yes should be placed in field if the minimum order should be applied. Once a ‘Y’ is placed on the Worksheet, the Final Child Support Order will be set at $100.‘N’ for No should be placed in field if the minimum order is not applied. See Rule 1240-2-4-.04(12) or 1240-02-4-.05(6) for determining if applying minimum order is appropriate.";
        }


        /// <summary>
        /// Hovering Step 8 re-validates Step 7 and refreshes the Tab8 and Tab9 gating.
        /// </summary>
        private void step8MouseOver(object sender, MouseEventArgs e)
        {
            step7LostFocus(this, null);
        }

        /// <summary>
        /// This is the final gate for Tab9. It first refreshes HelpWindow8, then requires every
        /// help window from 1 to 8 to show its default text.
        /// </summary>
        private void step9MouseOver(object sender, MouseEventArgs e)
        {
            // Only Step 8 is re-validated here. HelpWindows 1 to 7 are read as they were last
            // left, whether that is a warning, a definition or the default.
            step8LostFocus(this, null);

            // Both sides are upper-cased and trimmed, so case and surrounding spaces are ignored.
            // HelpWindow1 uses a different default string from Windows 2 to 8.
            if (HelpWindow1.Text.ToUpper().Trim() != "Click any underlined phrase for help with a particular item".ToUpper().Trim()
                || HelpWindow2.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()
                || HelpWindow3.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()
                || HelpWindow4.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()
                || HelpWindow5.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()
                || HelpWindow6.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()
                || HelpWindow7.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()
                || HelpWindow8.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim())
            {
                // A single non-default window, including one still showing a clicked definition,
                // keeps Tab9 unfocusable.
                Tab9.Focusable = false;
            }
            else
            {
                Tab9.Focusable = true;
            }

        }

        // once into the last screen, we know for sure we can calculate, so the last screen is filled in here

        private void tabScreens_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also reaches this handler from nested selectors, so the work runs
            // only when Tab9 is among the newly selected items. It runs again on every re-entry to
            // Tab9.
            if (e.AddedItems.Contains(Tab9))
            {
                // These shared fields are reset to zero or empty on each entry to Tab9, before
                // daycheck() is called at the end.
                holdit = 0.00M;
                rowval = 0;
                tempval = 0.00M;
                findval = 0.00M;
                findit = "";

                amttemp = "";
                tempfind = 0;

                shareA = 0.00M;
                shareB = 0.00M;

                totalchild = 0;

                momchild = 0;
                dadchild = 0;

                momequal = 0.00M;
                dadequal = 0.00M;

                momdays = 0.00M;
                daddays = 0.00M;

                //******************** Here's all the new text that is going to appear under the information that is already there from the top for the final screen:********************************************

                // Definitions for Mother, Father, CareTaker:

                step9Mtmother.Text = mother.Text;

                // The names and case details are copied into two sets of Step 9 fields, the Mt set
                // and the Mc set, with the same values.
                step9Mtfather.Text = father.Text;

                step9MtcareTaker.Text = nonParentCareTaker.Text;

                // Definitions for Case ID, Docket, Court

                step9MtCaseID.Text = tcsesCaseNum.Text;

                step9MtDocket.Text = docketNum.Text;

                step9MtCourt.Text = courtName.Text;

                // Definitions for Mother, Father, CareTaker:

                step9Mcmother.Text = mother.Text;

                step9Mcfather.Text = father.Text;

                step9MccareTaker.Text = nonParentCareTaker.Text;

                // Definitions for Case ID, Docket, Court

                step9McCaseID.Text = tcsesCaseNum.Text;

                step9McDocket.Text = docketNum.Text;

                step9McCourt.Text = courtName.Text;

                //*****************************Now Related to STEP2 - children and dates of birth:
                step9Mtch1.Text = step2Ch1.Text;
                // The child rows, birthdates and the M, F and Ct columns are copied from Step 2 as
                // raw text, without validation or rounding.
                step9Mtch2.Text = step2Ch2.Text;
                step9Mtch3.Text = step2Ch3.Text;
                step9Mtch4.Text = step2Ch4.Text;
                step9Mtch5.Text = step2Ch5.Text;
                step9Mtch6.Text = step2Ch6.Text;
                step9Mtch7.Text = step2Ch7.Text;
                step9Mtch8.Text = step2Ch8.Text;
                step9Mtch9.Text = step2Ch9.Text;
                step9Mtch10.Text = step2Ch10.Text;


                step9Mtdb1.Text = step2D1.Text;
                step9Mtdb2.Text = step2D2.Text;
                step9Mtdb3.Text = step2D3.Text;
                step9Mtdb4.Text = step2D4.Text;
                step9Mtdb5.Text = step2D5.Text;
                step9Mtdb6.Text = step2D6.Text;
                step9Mtdb7.Text = step2D7.Text;
                step9Mtdb8.Text = step2D8.Text;
                step9Mtdb9.Text = step2D9.Text;
                step9Mtdb10.Text = step2D10.Text;


                step9Mtdm1.Text = step2M1.Text;
                step9Mtdm2.Text = step2M2.Text;
                step9Mtdm3.Text = step2M3.Text;
                step9Mtdm4.Text = step2M4.Text;
                step9Mtdm5.Text = step2M5.Text;
                step9Mtdm6.Text = step2M6.Text;
                step9Mtdm7.Text = step2M7.Text;
                step9Mtdm8.Text = step2M8.Text;
                step9Mtdm9.Text = step2M9.Text;
                step9Mtdm10.Text = step2M10.Text;

                step9Mtdf1.Text = step2F1.Text;
                step9Mtdf2.Text = step2F2.Text;
                step9Mtdf3.Text = step2F3.Text;
                step9Mtdf4.Text = step2F4.Text;
                step9Mtdf5.Text = step2F5.Text;
                step9Mtdf6.Text = step2F6.Text;
                step9Mtdf7.Text = step2F7.Text;
                step9Mtdf8.Text = step2F8.Text;
                step9Mtdf9.Text = step2F9.Text;
                step9Mtdf10.Text = step2F10.Text;


                step9Mtdct1.Text = step2Ct1.Text;
                step9Mtdct2.Text = step2Ct2.Text;
                step9Mtdct3.Text = step2Ct3.Text;
                step9Mtdct4.Text = step2Ct4.Text;
                step9Mtdct5.Text = step2Ct5.Text;
                step9Mtdct6.Text = step2Ct6.Text;
                step9Mtdct7.Text = step2Ct7.Text;
                step9Mtdct8.Text = step2Ct8.Text;
                step9Mtdct9.Text = step2Ct9.Text;
                step9Mtdct10.Text = step2Ct10.Text;

                // Incomes, self employment taxes and federal benefits, each rounded to cents:

                step9MtMotherIncome.Text = System.Math.Round(Convert.ToDecimal(motherIncome.Text), 2).ToString("0.00");
                // Math.Round on a decimal uses banker's rounding by default, so 12.345 becomes
                // 12.34 and 12.355 becomes 12.36. ToString("0.00") then pads, so 12 becomes
                // "12.00". Convert.ToDecimal throws on non-numeric text.
                step9MtFatherIncome.Text = System.Math.Round(Convert.ToDecimal(fatherIncome.Text), 2).ToString("0.00");

                // The self employment tax fields must also hold numeric text, or the Convert call
                // throws before the rest of the screen is filled.
                step9MtMotherTax.Text = System.Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2).ToString("0.00");
                step9MtFatherTax.Text = System.Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2).ToString("0.00");

                step9MtMotherBenefit.Text = System.Math.Round(Convert.ToDecimal(motherFederalBenefit.Text), 2).ToString("0.00");
                step9MtFatherBenefit.Text = System.Math.Round(Convert.ToDecimal(fatherFederalBenefit.Text), 2).ToString("0.00");

                // Subtotal = income - self employment tax + federal benefit

                step9MtMotherSubtotal.Text = (System.Math.Round(Convert.ToDecimal(motherIncome.Text), 2) - System.Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2) + System.Math.Round(Convert.ToDecimal(motherFederalBenefit.Text), 2)).ToString("0.00");
                // Each term is rounded before the sum. For example, income 3000, tax 150.25 and
                // benefit 200 give 3000.00 - 150.25 + 200.00 = "3049.75".
                step9MtFatherSubtotal.Text = (System.Math.Round(Convert.ToDecimal(fatherIncome.Text), 2) - System.Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2) + System.Math.Round(Convert.ToDecimal(fatherFederalBenefit.Text), 2)).ToString("0.00");

                // Self support reserve and parenting time adjustments start out as not applicable

                step9MotherSSRAdj.Text = "N/A";
                // The reserve and time adjustment fields are reset to N/A or blank on each entry.
                // Any new values come from code run later, starting with daycheck().
                step9MotherSSRDolloar.Text = "";
                step9FatherSSRAdj.Text = "N/A";
                step9FatherSSRDolloar.Text = "";

                step9MotherPTA68.Text = "N/A";
                step9FatherPTA68.Text = "N/A";
                step9MotherAdjBCSO68.Text = "N/A";
                step9FatherAdjBCSO68.Text = "N/A";

                step9MotherPTA92.Text = "N/A";
                step9FatherPTA92.Text = "N/A";
                step9MotherAdjBCSO92.Text = "N/A";
                step9FatherAdjBCSO92.Text = "N/A";

                // The means-tested income is copied trimmed but not parsed or rounded.
                step9MeanTestedIncMother.Text = motherMeanTestedIncome.Text.Trim();
                step9MeanTestedIncFather.Text = fatherMeanTestedIncome.Text.Trim();

                // These two shared decimals are zeroed together with the other fields above,
                // before daycheck() runs.
                motherSSRBCSOShare = 0.00M;
                fatherSSRBCSOShare = 0.00M;

                // Health insurance, recurring medical expenses and childcare from Step 6:

                step9MthiMother.Text = System.Math.Round(Convert.ToDecimal(step6HealthInsuMother.Text), 2).ToString("0.00");
                // The Step 6 amounts were checked as numeric by step6LostFocus, which allows
                // Convert.ToDecimal to parse them here.
                step9MthiFather.Text = System.Math.Round(Convert.ToDecimal(step6HealthInsuFather.Text), 2).ToString("0.00");
                step9MthiCaretaker.Text = System.Math.Round(Convert.ToDecimal(step6HealthInsuCareTaker.Text), 2).ToString("0.00");

                // The recurring medical amounts are rounded to cents the same way as the insurance
                // amounts.
                step9MtrmeMother.Text = System.Math.Round(Convert.ToDecimal(step6RecurUnInsurMother.Text), 2).ToString("0.00");
                step9MtrmeFather.Text = System.Math.Round(Convert.ToDecimal(step6RecurUnInsurFather.Text), 2).ToString("0.00");
                step9MtrmeCaretaker.Text = System.Math.Round(Convert.ToDecimal(step6RecurUnInsurCareTaker.Text), 2).ToString("0.00");

                // Childcare uses the same rounding and "0.00" format for all three payers.
                step9MtccMother.Text = System.Math.Round(Convert.ToDecimal(step6WorkRelatedCareMother.Text), 2).ToString("0.00");
                step9MtccFather.Text = System.Math.Round(Convert.ToDecimal(step6WorkRelatedCareFather.Text), 2).ToString("0.00");
                step9MtccCaretaker.Text = System.Math.Round(Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text), 2).ToString("0.00");

                // Current order from Step 7:

                step9MtModMother.Text = System.Math.Round(Convert.ToDecimal(step7CurrChildSuppMother.Text), 2).ToString("0.00");
                // The Step 7 amounts are rounded. The Y/N flat-percentage answer is copied as
                // typed, with no trim or upper-casing.
                step9MtModFather.Text = System.Math.Round(Convert.ToDecimal(step7CurrChildSuppFather.Text), 2).ToString("0.00");

                // This copy is untrimmed, matching the untrimmed check in step7LostFocus.
                step9MtOrderFlat.Text = step7FlatPercentOrder.Text;

                // Deviations from Step 8, a non numeric amount counts as 0.00:

                step9MtDevText.Text = step8Decription.Text;

                // This guards Convert.ToDecimal: a non-numeric deviation shows "0.00" instead of
                // throwing.
                if (validateNumeric(step8DeviationAmtMother.Text))
                {
                    step9MtDevMother.Text = System.Math.Round(Convert.ToDecimal(step8DeviationAmtMother.Text), 2).ToString("0.00");
                }
                else
                {
                    // Empty or unparseable text becomes "0.00", as the comment above these lines
                    // describes.
                    step9MtDevMother.Text = "0.00";
                }

                // The father deviation gets the same guard and fallback as the mother deviation.
                if (validateNumeric(step8DeviationAmtFather.Text))
                {
                    step9MtDevFather.Text = System.Math.Round(Convert.ToDecimal(step8DeviationAmtFather.Text), 2).ToString("0.00");
                }
                else
                {
                    step9MtDevFather.Text = "0.00";
                }

                // Clear out the results before they are calculated again:

                step9MtbcsoMother.Text = "0.00";
                // The result fields are reset on every entry, so totals from an earlier visit to
                // Tab9 are not left on screen if they are not recalculated.
                step9MtbcsoFather.Text = "0.00";
                step9MtbcsoCaretaker.Text = "0.00";

                step9MtsbcsoMother.Text = "0.00";
                step9MtsbcsoFather.Text = "0.00";

                // The variance fields for both parents start at "0.00" again.
                step9MtSigvarMother.Text = "0.00";
                step9MtActvarMother.Text = "0.00";
                step9MtSigvarFather.Text = "0.00";
                step9MtActvarFather.Text = "0.00";

                // The four warning lines start blank, and only later code fills them.
                step9MtWarn1.Text = "";
                step9MtWarn2.Text = "";
                step9MtWarn3.Text = "";
                step9MtWarn4.Text = "";

                // The additional expense, adjusted, presumptive, final and final-order totals all
                // restart at "0.00".
                step9MtAddexpMother.Text = "0.00";
                step9MtAddexpFather.Text = "0.00";

                step9MtAsoMother.Text = "0.00";
                step9MtAsoFather.Text = "0.00";

                step9MtPcsoMother.Text = "0.00";
                step9MtPcsoFather.Text = "0.00";

                step9MtFcsoMother.Text = "0.00";
                step9MtFcsoFather.Text = "0.00";

                step9MtFinalcsoMother.Text = "0.00";
                step9MtFinalcsoFather.Text = "0.00";

                // Step 9's minimum-order flags reset to "N" regardless of what was entered in Step
                // 8.
                step9AdjMinOrderMother.Text = "N";
                step9AdjMinOrderFather.Text = "N";

                // The qualified child text fields for both parents, in home and not in home, are
                // cleared as well.
                step9McInHomeQualChildMother.Text = "";
                step9McInHomeQualChildFather.Text = "";
                step9McNotInHomeQualChildMother.Text = "";
                step9McNotInHomeQualChildFather.Text = "";

                // This call comes last, after every field above has been copied or reset.
                daycheck();


            } // End tab tracking
        }

    }





}
