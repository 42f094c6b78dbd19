/*
 * Works out each parent's support amounts on the step 9 screen, with the text boxes holding all
 * values between steps. splitadj adds each parent's additional expenses to their adjusted amount
 * and zeroes a parent flagged mean-tested with an Arp or Split marker. It then nets the two
 * parents against each other unless a non-parent caretaker is entered, and caps the result by
 * child count. domod then keeps the current order unless the change reaches a variance threshold,
 * applies deviations and benefits, and passes any negative balance to the other parent. padlower
 * formats and marks fields "N/A", applies a minimum order and hands off to fillsummary. The three
 * run as a chain: splitadj calls domod, and domod calls padlower.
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
        #region Methods

        //Shared Custody
        private void splitadj()
        {

            // Both expense fields must hold numbers, because Convert.ToDecimal throws on text such
            // as "N/A". Only the adjusted amounts on the next two lines have a fallback.
            decimal mAdd = Convert.ToDecimal(step9MtAddexpMother.Text);
            decimal dAdd = Convert.ToDecimal(step9MtAddexpFather.Text);
            // When the adjusted amount is "N/A" or blank it counts as 0, so the sum below is just
            // the additional expenses.
            decimal momadjbcso = (step9MtAdjbcsoMother.Text == "N/A" || string.IsNullOrEmpty(step9MtAdjbcsoMother.Text)) ? 0m : Convert.ToDecimal(step9MtAdjbcsoMother.Text);
            decimal dadadjbcso = (step9MtAdjbcsoFather.Text == "N/A" || string.IsNullOrEmpty(step9MtAdjbcsoFather.Text)) ? 0m : Convert.ToDecimal(step9MtAdjbcsoFather.Text);
            step9MtAsoMother.Text = (mAdd + momadjbcso).ToString(); //added adjusted bcso
            step9MtAsoFather.Text = (dAdd + dadadjbcso).ToString(); //added adjusted bcso

            // Math.Round without a MidpointRounding argument uses banker's rounding, so 10.125
            // becomes 10.12, unlike the AwayFromZero rounding used from here on. The rounded text
            // is read back so that all later steps use the two-place value.
            step9MtAsoMother.Text = Math.Round(Convert.ToDecimal(step9MtAsoMother.Text), 2).ToString();
            step9MtAsoFather.Text = Math.Round(Convert.ToDecimal(step9MtAsoFather.Text), 2).ToString();
            decimal asoMother = Convert.ToDecimal(step9MtAsoMother.Text);
            decimal asoFather = Convert.ToDecimal(step9MtAsoFather.Text);
            decimal calcmodcsomom = 0;
            decimal calcmodcsodad = 0;
            // The first branch zeroes both parents and each else-if zeroes one, which has the same
            // effect as two separate checks. Zeroing happens before netting, so the other parent
            // is then netted against 0.
            if (step9MeanTestedIncMother.Text.ToUpper() == "Y" && step9MtMotherArp.Text == "X"
                && step9MeanTestedIncFather.Text.ToUpper() == "Y" && step9MtFatherArp.Text == "X")
            {
                asoMother = 0;
                asoFather = 0;
            }
            else if (step9MeanTestedIncMother.Text.ToUpper() == "Y" && step9MtMotherArp.Text == "X")
            {
                asoMother = 0;
            }
            else if (step9MeanTestedIncFather.Text.ToUpper() == "Y" && step9MtFatherArp.Text == "X")
            {
                asoFather = 0;
            }
            // These checks are separate from the Arp chain above. A mean-tested parent marked "X"
            // in the Split field is zeroed as well, and zeroing an amount twice does no harm.
            if (this.step9MeanTestedIncMother.Text.ToUpper() == "Y" && this.step9MtMotherSplit.Text == "X")
            {
                asoMother = 0;
            }
            if (this.step9MeanTestedIncFather.Text.ToUpper() == "Y" && this.step9MtFatherSplit.Text == "X")
            {
                asoFather = 0;
            }
            // With no caretaker entered, the two amounts are netted, and only the parent with the
            // larger amount gets a Pcso value written here. Example: mother 850.40 and father
            // 300.00 give calcmodcsomom = 550.40, which rounds to 550. On a tie, such as 400 and
            // 400, the mother branch runs and writes 0.
            if (nonParentCareTaker.Text == "")
            {
                if (asoMother >= asoFather)
                {
                    calcmodcsomom = decimal.Subtract(asoMother, asoFather);
                    // Rounds to whole units with halves going up, so 550.50 becomes 551. The
                    // two-place rounding on the next line then leaves that value unchanged.
                    calcmodcsomom = Math.Round(calcmodcsomom, 0, MidpointRounding.AwayFromZero);
                    step9MtPcsoMother.Text = Math.Round(calcmodcsomom, 2, MidpointRounding.AwayFromZero).ToString();
                }
                else
                {
                    calcmodcsodad = decimal.Subtract(asoFather, asoMother);
                    calcmodcsodad = Math.Round(calcmodcsodad, 0, MidpointRounding.AwayFromZero);
                    step9MtPcsoFather.Text = Math.Round(calcmodcsodad, 2, MidpointRounding.AwayFromZero).ToString();
                }
            }
            else
            {
                // With a caretaker present, nothing is netted. Each parent owes their own amount,
                // rounded to whole units.
                calcmodcsomom = Math.Round(asoMother, 0, MidpointRounding.AwayFromZero);
                calcmodcsodad = Math.Round(asoFather, 0, MidpointRounding.AwayFromZero);
                step9MtPcsoMother.Text = Math.Round(calcmodcsomom, 2, MidpointRounding.AwayFromZero).ToString();
                step9MtPcsoFather.Text = Math.Round(calcmodcsodad, 2, MidpointRounding.AwayFromZero).ToString();
            }

            // Only the displayed text is floored at "0". calcmodcsomom keeps its negative value,
            // and it is that value the cap below compares against.
            if (calcmodcsomom < 0)
            {
                step9MtPcsoMother.Text = "0";
            }
            if (calcmodcsodad < 0)
            {
                step9MtPcsoFather.Text = "0";
            }

            // The two incomes are used only for the 10000 threshold that turns the child-count cap
            // on.
            decimal momincometest = Convert.ToDecimal(step9MtMotherIncome.Text);
            decimal dadincometest = Convert.ToDecimal(step9MtFatherIncome.Text);

            tempval = 0;
            // The cap test below reads these displayed values back, so they must be numeric.
            // calcmodcsomom and calcmodcsodad remain the values that actually get clamped.
            decimal pcsoMother = Convert.ToDecimal(step9MtPcsoMother.Text);
            decimal pcsoFather = Convert.ToDecimal(step9MtPcsoFather.Text);
            decimal pcsoCapMother = 0;
            decimal pcsoCapFather = 0;
            // Child counts come from the shared fields momchild and dadchild. The father's days
            // are compared as the exact string "182.5", so "182.50" will not match. When that
            // string matches and the father has more children, the counts are swapped so the
            // mother's side uses the larger count.
            int momc = momchild;
            int dadc = dadchild;
            if (step9MtFatherAvgDays.Text == "182.5")
            {
                if (dadchild > momchild)
                {
                    momc = dadchild;
                    dadc = momchild;
                }
            }
            // The cap table stops at five children, so any larger count is treated as 5.
            if (momc > 5) momc = 5;
            if (dadc > 5) dadc = 5;

            // The cap applies only to a parent with at least one child and income of at least
            // 10000. Example: 2 children with a PCSO of 3500 are capped at 3200. A PCSO of 3200 or
            // less leaves the cap at 0, meaning no cap.
            if ((momc != 0) && (momincometest >= 10000))
            {
                // momc holds a single value from 1 to 5 here, so at most one of these checks can
                // set the cap. The ">= 5" test can only match 5.
                if (momc == 1 && pcsoMother > 2100)
                {
                    pcsoCapMother = 2100;
                }
                if (momc == 2 && pcsoMother > 3200)
                {
                    pcsoCapMother = 3200;
                }
                if (momc == 3 && pcsoMother > 4100)
                {
                    pcsoCapMother = 4100;
                }
                if (momc == 4 && pcsoMother > 4600)
                {
                    pcsoCapMother = 4600;
                }
                if (momc >= 5 && pcsoMother > 5000)
                {
                    pcsoCapMother = 5000;
                }
            }
            if ((dadc != 0) && (dadincometest >= 10000))
            {
                if (dadc == 1 && pcsoFather > 2100)
                {
                    pcsoCapFather = 2100;
                }
                if (dadc == 2 && pcsoFather > 3200)
                {
                    pcsoCapFather = 3200;
                }
                if (dadc == 3 && pcsoFather > 4100)
                {
                    pcsoCapFather = 4100;
                }
                if (dadc == 4 && pcsoFather > 4600)
                {
                    pcsoCapFather = 4600;
                }
                if (dadc >= 5 && pcsoFather > 5000)
                {
                    pcsoCapFather = 5000;
                }
            }

            // A cap of 0 means no cap was set. When the working amount is above the cap, it is
            // replaced and written as plain text such as "3200". The two-place formatting is done
            // later in padlower.
            if (pcsoCapMother != 0)
            {
                if (calcmodcsomom > pcsoCapMother)
                {
                    calcmodcsomom = pcsoCapMother;
                    step9MtPcsoMother.Text = calcmodcsomom.ToString();
                }
            }
            if (pcsoCapFather != 0)
            {
                if (calcmodcsodad > pcsoCapFather)
                {
                    calcmodcsodad = pcsoCapFather;
                    step9MtPcsoFather.Text = calcmodcsodad.ToString();
                }
            }
            // domod reads step9MtPcsoMother and step9MtPcsoFather back as numbers, so both must
            // hold numeric text before this call.
            domod();
        }//shared
        /// <summary>
        /// Chooses between the current order and the newly computed amount for each parent. It then
        /// applies deviations, moves a negative balance to the other parent, subtracts benefits and
        /// calls padlower.
        /// </summary>
        private void domod()
        {
            decimal adjpaymentmother = 0;
            decimal adjpaymentfather = 0;
            decimal deviationMother;
            decimal deviationFather;
            // Deviation text that fails validateNumeric counts as 0 instead of throwing.
            if (validateNumeric(step9MtDevMother.Text))
            {
                deviationMother = Convert.ToDecimal(step9MtDevMother.Text);
            }
            else
            {
                deviationMother = 0;
            }
            if (validateNumeric(step9MtDevFather.Text))
            {
                deviationFather = Convert.ToDecimal(step9MtDevFather.Text);
            }
            else
            {
                deviationFather = 0;
            }
            decimal calcmodcsomom, calcmodcsodad;
            // The current order fields are parsed without a check, so they must be numeric. A
            // value of 0 means there is no current order, and the variance test for that parent is
            // skipped.
            decimal currentOrderMother = Convert.ToDecimal(step9MtModMother.Text);
            decimal currentOrderFather = Convert.ToDecimal(step9MtModFather.Text);

            decimal sigvarmom = 0;
            decimal sigvardad = 0;
            decimal momactvar = 0;
            decimal dadactvar = 0;
            // The default threshold is 15% of the current order. It drops to 7.5% when the
            // low-income provider field is filled in with anything other than "N".
            decimal sigvarmompercent = 0.15M;
            decimal sigvardadpercent = 0.15M;
            // The same mean-tested rules as in splitadj are applied here directly to the displayed
            // Pcso text. This guarantees a zeroed parent shows "0.00", even though splitadj only
            // writes the Pcso field of the larger payer when netting.
            if (this.step9MeanTestedIncMother.Text.ToUpper() == "Y" && this.step9MtMotherArp.Text == "X"
                && this.step9MeanTestedIncFather.Text.ToUpper() == "Y" && this.step9MtFatherArp.Text == "X")
            {
                this.step9MtPcsoMother.Text = "0.00";
                this.step9MtPcsoFather.Text = "0.00";
            }
            else if (this.step9MeanTestedIncMother.Text.ToUpper() == "Y" && this.step9MtMotherArp.Text == "X")
            {
                this.step9MtPcsoMother.Text = "0.00";
            }
            else if (this.step9MeanTestedIncFather.Text.ToUpper() == "Y" && this.step9MtFatherArp.Text == "X")
            {
                this.step9MtPcsoFather.Text = "0.00";
            }

            if (this.step9MeanTestedIncMother.Text.ToUpper() == "Y" && this.step9MtMotherSplit.Text == "X")
            {
                this.step9MtPcsoMother.Text = "0.00";
            }
            if (this.step9MeanTestedIncFather.Text.ToUpper() == "Y" && this.step9MtFatherSplit.Text == "X")
            {
                this.step9MtPcsoFather.Text = "0.00";
            }
            calcmodcsomom = Convert.ToDecimal(step9MtPcsoMother.Text);
            calcmodcsodad = Convert.ToDecimal(step9MtPcsoFather.Text);
            // Worked example: a current order of 400 gives a threshold of 60. A new amount of 450
            // differs by 50, which is below 60, so the order stays at 400. A new amount of 470
            // differs by 70, which meets the threshold, so 470 replaces it.
            if (currentOrderMother != 0)
            {
                if (step7LowIncomeProvider.Text != "" && step7LowIncomeProvider.Text.ToUpper() != "N")
                {
                    sigvarmompercent = 0.075M;
                }
                sigvarmom = decimal.Multiply(currentOrderMother, sigvarmompercent);
                step9MtSigvarMother.Text = Math.Round(sigvarmom, 2).ToString();

                // For a flat percent order, the shared shareA value replaces the computed amount
                // only when measuring variance. The amount actually chosen later is read back from
                // the Pcso text, not from shareA.
                if (step7FlatPercentOrder.Text != "" && step7FlatPercentOrder.Text.ToUpper() != "N")
                {
                    calcmodcsomom = shareA;
                }
                // Takes the absolute difference between the current order and the new amount, so a
                // drop and a rise of the same size count the same.
                if (calcmodcsomom <= currentOrderMother)
                {
                    momactvar = decimal.Subtract(currentOrderMother, calcmodcsomom);
                }
                else
                {
                    momactvar = decimal.Subtract(calcmodcsomom, currentOrderMother);
                }
                // The actual variance is written only for parents with a current order. Otherwise
                // the field keeps its earlier text, which padlower still parses as a number.
                step9MtActvarMother.Text = Math.Round(momactvar, 2).ToString("0.00");

            }
            // Does the same threshold and variance work for the father, using shareB for flat
            // percent orders.
            if (currentOrderFather != 0)
            {
                if (step7LowIncomeProvider.Text != "" && step7LowIncomeProvider.Text.ToUpper() != "N")
                {
                    sigvardadpercent = 0.075M;
                }
                sigvardad = decimal.Multiply(currentOrderFather, sigvardadpercent);
                // The threshold percentage was already set above, so both parents always share the
                // same rate.
                step9MtSigvarFather.Text = Math.Round(sigvardad, 2).ToString();

                if (step7FlatPercentOrder.Text != "" && step7FlatPercentOrder.Text.ToUpper() != "N")
                {
                    calcmodcsodad = shareB;
                }
                if (calcmodcsodad <= currentOrderFather)
                {
                    dadactvar = decimal.Subtract(currentOrderFather, calcmodcsodad);
                }
                else
                {
                    dadactvar = decimal.Subtract(calcmodcsodad, currentOrderFather);
                }
                step9MtActvarFather.Text = Math.Round(dadactvar, 2).ToString("0.00");
            }

            // A variance equal to the threshold counts as significant. With no current order, both
            // the variance and the threshold stay 0 and 0 >= 0 holds, so the new amount is used.
            if (momactvar >= sigvarmom)
            {
                calcmodcsomom = Convert.ToDecimal(step9MtPcsoMother.Text);
            }
            else
            {
                calcmodcsomom = currentOrderMother;
            }
            if (dadactvar >= sigvardad)
            {
                calcmodcsodad = Convert.ToDecimal(step9MtPcsoFather.Text);
            }
            else
            {
                calcmodcsodad = currentOrderFather;
            }
            // Deviations are added after the choice between the current order and the new amount,
            // so they never affect the variance test.
            adjpaymentmother = calcmodcsomom + deviationMother;
            adjpaymentfather = calcmodcsodad + deviationFather;

            // A negative total for one parent is added to the other parent, and the negative one
            // becomes 0. Example: mother -50 and father 200 give father 250 and mother 0. If both
            // start negative, as with -50 and -20, the father ends at 30 and the second check does
            // not fire.
            if (adjpaymentmother < 0)
            {
                adjpaymentfather = decimal.Subtract(adjpaymentfather, adjpaymentmother);
                adjpaymentmother = 0;
            }
            if (adjpaymentfather < 0)
            {
                adjpaymentmother = decimal.Subtract(adjpaymentmother, adjpaymentfather);
                adjpaymentfather = 0;
            }
            // The value is written, read back and rounded to two places with halves going up.
            step9MtFcsoMother.Text = adjpaymentmother.ToString();
            step9MtFcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtFcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();

            step9MtFcsoFather.Text = adjpaymentfather.ToString();
            step9MtFcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtFcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();

            // Each parent's benefit is taken from their adjusted payment, and the result is
            // floored at "0.00". A parent whose adjusted payment is not above 0 gets "0" directly,
            // without subtracting any benefit.
            decimal benefitMother = Convert.ToDecimal(step9MtMotherBenefit.Text);
            decimal benefitFather = Convert.ToDecimal(step9MtFatherBenefit.Text);
            if (adjpaymentmother > 0)
            {
                step9MtFinalcsoMother.Text = decimal.Subtract(Convert.ToDecimal(step9MtFcsoMother.Text), benefitMother).ToString();
                step9MtFinalcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
                if (Convert.ToDecimal(step9MtFinalcsoMother.Text) < 0)
                {
                    step9MtFinalcsoMother.Text = "0.00";
                }
            }
            else
            {
                step9MtFinalcsoMother.Text = "0";
            }
            if (adjpaymentfather > 0)
            {
                step9MtFinalcsoFather.Text = decimal.Subtract(Convert.ToDecimal(step9MtFcsoFather.Text), benefitFather).ToString();
                step9MtFinalcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
                if (Convert.ToDecimal(step9MtFinalcsoFather.Text) < 0)
                {
                    step9MtFinalcsoFather.Text = "0.00";
                }
            }
            else
            {
                step9MtFinalcsoFather.Text = "0";
            }
            // padlower reads and formats every field written above, so it must run last.
            padlower();
        }//full process

        /// <summary>
        /// Marks day and amount fields as "N/A" where they do not apply and formats every amount to
        /// two decimal places. It then applies the minimum adjusted order and passes the day counts
        /// to fillsummary.
        /// </summary>
        private void padlower()
        {
            decimal avgdaysmom = 0;
            decimal avgdaysdad = 0;
            // Days are rounded to whole numbers with banker's rounding, so 68.5 becomes 68 and
            // 91.5 becomes 92. A value of 182.5 would round to 182, which is why it is put back
            // exactly below.
            if (!string.IsNullOrEmpty(step9MtMotherAvgDays.Text))
            {
                avgdaysmom = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text));
            }
            if (!string.IsNullOrEmpty(step9MtFatherAvgDays.Text))
            {
                avgdaysdad = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text));
            }
            if (step9MtMotherAvgDays.Text == "182.5")
            {
                avgdaysmom = Convert.ToDecimal(step9MtMotherAvgDays.Text);
            }
            if (step9MtFatherAvgDays.Text == "182.5")
            {
                avgdaysdad = Convert.ToDecimal(step9MtFatherAvgDays.Text);
            }
            // Shows "N/A" for a parent marked "X" in the Prp field, or whose rounded days fall
            // between 69 and 91. Exactly 68 or 92 days does not match this test.
            if ((step9MtMotherPrp.Text == "X") || ((avgdaysmom > 68) && (avgdaysmom < 92)))
            {
                step9MtMotherAvgDays.Text = "N/A";
            }

            if ((step9MtFatherPrp.Text == "X") || ((avgdaysdad > 68) && (avgdaysdad < 92)))
            {
                step9MtFatherAvgDays.Text = "N/A";
            }
            // Below 68 days the 68 field is checked, and above 91 days the 92 field is checked.
            // Days stays as a number if the relevant field holds a nonzero value. These checks
            // read the numeric avgdays values, so the "N/A" text set above does not change them.
            if (avgdaysmom < 68 && (step9MotherPTA68.Text.ToUpper() == "N/A" || IsTextValueZero(step9MotherPTA68.Text)))
            {
                step9MtMotherAvgDays.Text = "N/A";
            }
            else if (avgdaysmom > 91 && (step9MotherPTA92.Text.ToUpper() == "N/A" || IsTextValueZero(step9MotherPTA92.Text)))
            {
                step9MtMotherAvgDays.Text = "N/A";
            }

            // Applies the same 68 and 92 day rules to the father.
            if (avgdaysdad < 68 && (step9FatherPTA68.Text.ToUpper() == "N/A" || IsTextValueZero(step9FatherPTA68.Text)))
            {
                step9MtFatherAvgDays.Text = "N/A";
            }
            else if (avgdaysdad > 91 && (step9FatherPTA92.Text.ToUpper() == "N/A" || IsTextValueZero(step9FatherPTA92.Text)))
            {
                step9MtFatherAvgDays.Text = "N/A";
            }
            // Each zero-valued field is shown as "N/A". The three-branch form gives the same
            // result as two independent checks.
            if (IsTextValueZero(step9MotherPTA68.Text) && IsTextValueZero(step9FatherPTA68.Text))
            {
                step9MotherPTA68.Text = "N/A";
                step9FatherPTA68.Text = "N/A";
            }
            else if (IsTextValueZero(step9MotherPTA68.Text))
            {
                step9MotherPTA68.Text = "N/A";
            }
            else if (IsTextValueZero(step9FatherPTA68.Text))
            {
                step9FatherPTA68.Text = "N/A";
            }

            // Applies the same zero-to-"N/A" rule to the adjusted amount fields for 68 days.
            if (IsTextValueZero(step9MotherAdjBCSO68.Text) && IsTextValueZero(step9FatherAdjBCSO68.Text))
            {
                step9MotherAdjBCSO68.Text = "N/A";
                step9FatherAdjBCSO68.Text = "N/A";
            }
            else if(IsTextValueZero(step9MotherAdjBCSO68.Text))
            {
                step9MotherAdjBCSO68.Text = "N/A";
            }
            else if(IsTextValueZero(step9FatherAdjBCSO68.Text))
            {
                step9FatherAdjBCSO68.Text = "N/A";
            }
                

            // Applies the same rule to the 92-day fields.
            if (IsTextValueZero(step9MotherPTA92.Text) && IsTextValueZero(step9FatherPTA92.Text))
            {
                step9MotherPTA92.Text = "N/A";
                step9FatherPTA92.Text = "N/A";
            }
            else if (IsTextValueZero(step9MotherPTA92.Text))
            {
                step9MotherPTA92.Text = "N/A";
            }
            else if (IsTextValueZero(step9FatherPTA92.Text))
            {
                step9FatherPTA92.Text = "N/A";
            }

            // All of these fields must hold numeric text at this point, and the deviation fields
            // are parsed without the validateNumeric fallback that domod uses. Fields formatted
            // with "0.00" always show two decimals. The others keep whatever scale the decimal
            // carries.
            step9MtDevMother.Text = Math.Round(Convert.ToDecimal(step9MtDevMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtDevFather.Text = Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            // Pcso values written as whole numbers, such as "550", appear here as "550.00".
            step9MtPcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtPcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtPcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtPcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            step9MtFcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtFcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString(); 
            step9MtFcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtFcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();

            step9MtModMother.Text = Math.Round(Convert.ToDecimal(step9MtModMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtModFather.Text = Math.Round(Convert.ToDecimal(step9MtModFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            step9MtSigvarMother.Text = Math.Round(Convert.ToDecimal(step9MtSigvarMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtSigvarFather.Text = Math.Round(Convert.ToDecimal(step9MtSigvarFather.Text), 2, MidpointRounding.AwayFromZero).ToString();

            step9MtActvarMother.Text = Math.Round(Convert.ToDecimal(step9MtActvarMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtActvarFather.Text = Math.Round(Convert.ToDecimal(step9MtActvarFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            // An adjusted amount of "N/A" or blank is left exactly as it is. Any other value must
            // be numeric and is shown with two decimals.
            step9MtAdjbcsoMother.Text = (step9MtAdjbcsoMother.Text == "N/A" || string.IsNullOrEmpty(step9MtAdjbcsoMother.Text)) ? step9MtAdjbcsoMother.Text : Math.Round(Convert.ToDecimal(step9MtAdjbcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MthiMother.Text = Math.Round(Convert.ToDecimal(step9MthiMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtrmeMother.Text = Math.Round(Convert.ToDecimal(step9MtrmeMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtccMother.Text = Math.Round(Convert.ToDecimal(step9MtccMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtAddexpMother.Text = Math.Round(Convert.ToDecimal(step9MtAddexpMother.Text), 2, MidpointRounding.AwayFromZero).ToString(); 
            step9MtTotalAddExpMother.Text = Math.Round(Convert.ToDecimal(step9MtTotalAddExpMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAsoMother.Text = Math.Round(Convert.ToDecimal(step9MtAsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();

            step9MtbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtbcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtbcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtsbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtsbcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtsbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtsbcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            step9MtAdjbcsoFather.Text = (step9MtAdjbcsoFather.Text == "N/A" || string.IsNullOrEmpty(step9MtAdjbcsoFather.Text)) ? step9MtAdjbcsoFather.Text : Math.Round(Convert.ToDecimal(step9MtAdjbcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MthiFather.Text = Math.Round(Convert.ToDecimal(step9MthiFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtrmeFather.Text = Math.Round(Convert.ToDecimal(step9MtrmeFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtccFather.Text = Math.Round(Convert.ToDecimal(step9MtccFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAddexpFather.Text = Math.Round(Convert.ToDecimal(step9MtAddexpFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtTotalAddExpFather.Text = Math.Round(Convert.ToDecimal(step9MtTotalAddExpFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAsoFather.Text = Math.Round(Convert.ToDecimal(step9MtAsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();

            //caretaker
            step9MtbcsoCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtbcsoCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MthiCaretaker.Text = Math.Round(Convert.ToDecimal(step9MthiCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtrmeCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtrmeCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtccCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtccCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtTotalAddExpCareTaker.Text = Math.Round(Convert.ToDecimal(step9MtTotalAddExpCareTaker.Text), 2, MidpointRounding.AwayFromZero).ToString();

            // The final amounts are formatted to two decimals, so the "0" from domod becomes
            // "0.00".
            step9MtFinalcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtFinalcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            // Called only after every amount field has been rounded and formatted.
            ResetIncomesForMeanTested();

            // The step 8 minimum-order flags are copied so step 9 shows the same choice.
            step9AdjMinOrderMother.Text = step8AdjMinOrderMother.Text;
            step9AdjMinOrderFather.Text = step8AdjMinOrderFather.Text;

            // The minimum applies only when the Fcso text passes validateInteger and the step 8
            // flag reads "Y", ignoring spaces and case. Both the Fcso and final amounts are then
            // raised to minAdjOrder. Example: an Fcso of 25 with a minAdjOrder of 50 sets both
            // fields to "50.00".
            if (validateInteger(step9MtFcsoMother.Text))
            {
                if (step8AdjMinOrderMother.Text.Trim().ToUpper() == "Y" && Convert.ToDecimal(step9MtFcsoMother.Text) < minAdjOrder)
                {
                    step9MtFcsoMother.Text = minAdjOrder.ToString("0.00");
                    step9MtFinalcsoMother.Text = minAdjOrder.ToString("0.00");
                }
            }
            if (validateInteger(step9MtFcsoFather.Text))
            {
                if (step8AdjMinOrderFather.Text.Trim().ToUpper() == "Y" && Convert.ToDecimal(step9MtFcsoFather.Text) < minAdjOrder)
                {
                    step9MtFcsoFather.Text = minAdjOrder.ToString("0.00");
                    step9MtFinalcsoFather.Text = minAdjOrder.ToString("0.00");
                }
            }
            
            // fillsummary receives the rounded numeric day counts, so the "N/A" text shown in the
            // day fields does not reach it.
            fillsummary(totalchild, momequal, dadequal, avgdaysmom, avgdaysdad);
        }//update screen

        #endregion
    }
}
