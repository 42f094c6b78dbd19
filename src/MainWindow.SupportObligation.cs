/*
 * Computes the step-9 support figures held in the window's text boxes as a chain of calls. ptacalc
 * derives each parent's adjusted income and whole-number percentage share. findbcso looks up BCSO
 * amounts in the Schedule() table, stansplit splits them by those percentages and adjusts them for
 * average days, and totalbottom shares the added expenses before calling splitadj. The steps pass
 * nothing directly: each reads boxes the previous one filled and shares class fields such as
 * tempval, findval, rowval, holdit, shareA and shareB. "X" marks a chosen option, and empty text
 * means a party is absent.
 */
using System;
using System.Windows;
using System.Data;
namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Entry point of the chain. Every income box read here must hold decimal text, or
        /// Convert.ToDecimal throws a FormatException before any later step runs.
        /// </summary>
        private void ptacalc()
        {
            
           
                // Adjusted income is the subtotal less the in-home and not-in-home credits,
                // rounded to two places.
                step9MtAgiFather.Text = (Convert.ToDecimal(step9MtFatherSubtotal.Text) - Convert.ToDecimal(step9MtInHomeCreditFather.Text) -
                    Convert.ToDecimal(step9MtNotInHomeCreditFather.Text)).ToString();
               step9MtAgiMother.Text = (Convert.ToDecimal(step9MtMotherSubtotal.Text) - Convert.ToDecimal(step9MtInHomeCreditMother.Text) - 
                   Convert.ToDecimal(step9MtNotInHomeCreditMother.Text)).ToString();
               step9MtAgiMother.Text = Math.Round(Convert.ToDecimal(step9MtAgiMother.Text),2).ToString();
               step9MtAgiFather.Text = Math.Round(Convert.ToDecimal(step9MtAgiFather.Text),2).ToString();
               // Negative results are clamped to 0.00. The combined income is therefore never
               // negative, and the division below only runs when at least one parent has income.
               if(Convert.ToDecimal(step9MtAgiMother.Text) <= 0)
               {
                   step9MtAgiMother.Text = "0.00";
               }
               if(Convert.ToDecimal(step9MtAgiFather.Text) <= 0)
               {
                   step9MtAgiFather.Text = "0.00";
               }
                step9MtCombGrossIncome.Text = (Convert.ToDecimal(step9MtAgiMother.Text) + Convert.ToDecimal(step9MtAgiFather.Text)).ToString();
               
                if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > 0)
                {
                    
                    // Shares are rounded to whole percents away from zero. When both shares sit on
                    // a half this can push the total to 101: 50.5 and 49.5 become 51 and 50.
                    step9PercentShareIncMother.Text = (Convert.ToDecimal(step9MtAgiMother.Text) /
                        Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100).ToString();
                    step9PercentShareIncFather.Text = (Convert.ToDecimal(step9MtAgiFather.Text) /
                        Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100).ToString();
                    step9PercentShareIncMother.Text = Math.Round(Convert.ToDecimal(step9PercentShareIncMother.Text),0,MidpointRounding.AwayFromZero).ToString();
                    step9PercentShareIncFather.Text = Math.Round(Convert.ToDecimal(step9PercentShareIncFather.Text),0,MidpointRounding.AwayFromZero).ToString();
                    tempval = Convert.ToDecimal(step9PercentShareIncMother.Text) + Convert.ToDecimal(step9PercentShareIncFather.Text);
                    // On overshoot the shares are recomputed unrounded, and the larger is ceiled
                    // while the smaller is floored. For 50.5 and 49.5 that gives 51 and 49, which
                    // sum to 100. Equal shares match neither test and keep their rounded values.
                    if (tempval > 100)
                    {
                        step9PercentShareIncMother.Text = (Convert.ToDecimal(step9MtAgiMother.Text) /
                      Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100).ToString();
                        step9PercentShareIncFather.Text = (Convert.ToDecimal(step9MtAgiFather.Text) /
                            Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100).ToString();
                        if (Convert.ToDecimal(step9PercentShareIncMother.Text) < Convert.ToDecimal(step9PercentShareIncFather.Text))
                        {
                            step9PercentShareIncMother.Text = Math.Floor((Convert.ToDecimal(step9MtAgiMother.Text) /
                       Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100)).ToString();
                            step9PercentShareIncFather.Text = Math.Ceiling((Convert.ToDecimal(step9MtAgiFather.Text) /
                                Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100)).ToString();
                        }
                        if (Convert.ToDecimal(step9PercentShareIncMother.Text) > Convert.ToDecimal(step9PercentShareIncFather.Text))
                        {
                            step9PercentShareIncMother.Text = Math.Ceiling((Convert.ToDecimal(step9MtAgiMother.Text) /
                       Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100)).ToString();
                            step9PercentShareIncFather.Text = Math.Floor((Convert.ToDecimal(step9MtAgiFather.Text) /
                                Convert.ToDecimal(step9MtCombGrossIncome.Text) * 100)).ToString();
                        }
                    }
                    // If the pair still sums above 100, one point comes off the smaller share, or
                    // off the mother's share when the two are equal.
                    tempval = Convert.ToDecimal(step9PercentShareIncMother.Text) + Convert.ToDecimal(step9PercentShareIncFather.Text);
                    if (tempval > 100)
                    {
                        if (Convert.ToDecimal(step9PercentShareIncMother.Text) > Convert.ToDecimal(step9PercentShareIncFather.Text))
                        {
                            step9PercentShareIncFather.Text = (Convert.ToDecimal(step9PercentShareIncFather.Text) - 1).ToString();
                        }
                        else
                        {
                            step9PercentShareIncMother.Text = (Convert.ToDecimal(step9PercentShareIncMother.Text) - 1).ToString();
                        }
                    }
                }
                else
                {
                    // With no combined income the split defaults to an even 50/50.
                    step9PercentShareIncMother.Text = "50";
                    step9PercentShareIncFather.Text = "50";
                }
              
            
            findbcso();

        }

        /// <summary>
        /// Sets the SSR flags and shares, then looks up the BCSO for each party marked Prp, or for
        /// both parents under a split. It finishes with SetBCSOIfSSRApplied and stansplit. When
        /// combined income is below MainWindow.minIncome, none of this method's lookups run and it
        /// writes no BCSO box.
        /// </summary>
        private void findbcso()
        {
           
            
            DataTable bcsotable = Schedule();
            int momc;
            int dadc;
          
            momc = momchild;
            dadc = dadchild;
            // Child counts are capped at 5 because they are used directly as column indexes into
            // the schedule. Column 0 holds the income keys and columns 1 to 5 hold the amounts.
            if (momc > 5)
            {
                momc = 5;
            }
            if (dadc > 5)
            {
                dadc = 5;
            }

            decimal momagi = Convert.ToDecimal(step9MtAgiMother.Text);
            decimal dadagi = Convert.ToDecimal(step9MtAgiFather.Text);
            // Flags and SSR shares are reset on every run, so a parent that no branch below
            // handles ends with an empty flag and a zero share.
            ssrAdjMotherFlag = "";
            ssrAdjFatherFlag = "";
            motherSSRBCSOShare = 0;
            fatherSSRBCSOShare = 0;
            if(Convert.ToDecimal(step9MtCombGrossIncome.Text) >= MainWindow.minIncome)
            {
                // Both parents are evaluated when both are marked ARP or both are marked Split.
                // Otherwise only the parent marked ARP is evaluated, and if neither is marked both
                // keep the reset values.
                if((step9MtMotherArp.Text == "X" && step9MtFatherArp.Text == "X") || (step9MtMotherSplit.Text == "X" && step9MtFatherSplit.Text == "X"))
                {
                    if (momagi > MainWindow.maxIncome)
                    {
                        ssrAdjMotherFlag = "NO";
                    }

                    findval = momagi;
                    // Under a split the mother is tested with the father's child count, and the
                    // father (below) with the mother's count. Without a split each parent uses
                    // their own count.
                    if (step9MtMotherSplit.Text == "X")
                    {
                        ssrAdjMotherFlag = IsIncomeInShadedArea(findval, dadc).ToUpper();
                        motherSSRBCSOShare = ShareBcsoIncome(findval, dadc);
                       
                    }
                    else
                    {
                        ssrAdjMotherFlag = IsIncomeInShadedArea(findval, momc).ToUpper();
                        motherSSRBCSOShare = ShareBcsoIncome(findval, momc);
                    }
                    if (dadagi > MainWindow.maxIncome)
                    {
                        ssrAdjFatherFlag = "NO";
                    }
                    findval = dadagi;
                    if (step9MtFatherSplit.Text == "X")
                    {
                        ssrAdjFatherFlag = IsIncomeInShadedArea(findval, momc).ToUpper();
                        fatherSSRBCSOShare = ShareBcsoIncome(findval, momc);
                    }
                    else
                    {
                        ssrAdjFatherFlag = IsIncomeInShadedArea(findval, dadc).ToUpper();
                        fatherSSRBCSOShare = ShareBcsoIncome(findval, dadc);
                    }
                }
                else if(step9MtMotherArp.Text == "X")
                {
                    if (momagi > MainWindow.maxIncome)
                    {
                        ssrAdjMotherFlag = "NO";
                    }
                    findval = momagi;
                    ssrAdjMotherFlag = IsIncomeInShadedArea(findval, momc).ToUpper();
                    motherSSRBCSOShare = ShareBcsoIncome(findval, momc);

                }
                else if (step9MtFatherArp.Text == "X")
                {
                    if (dadagi > MainWindow.maxIncome)
                    {
                        ssrAdjFatherFlag = "NO";
                    }
                    findval = dadagi;
                    ssrAdjFatherFlag = IsIncomeInShadedArea(findval, dadc).ToUpper();
                    fatherSSRBCSOShare = ShareBcsoIncome(findval, dadc);
                }
          
                if (Convert.ToDecimal(step9MtCombGrossIncome.Text) >= 0)
                {

                    // whatkids is the schedule column for the single lookup. It is the sum of both
                    // parents' children when no non-parent caretaker is named, otherwise the
                    // totalchild field, capped at 5 either way.
                    int whatkids = 0;
                    holdit = 0;
                    if (nonParentCareTaker.Text == "")
                    {
                        whatkids = momc + dadc;
                    }
                    else
                    {
                        whatkids = totalchild;
                    }
                    if (whatkids > 5)
                    {
                        whatkids = 5;
                    }
                    if (step9MtMotherSplit.Text != "X")
                    {
                        rowval = 0;
                        holdit = 0;
                        tempval = 0;
                        findval = Convert.ToDecimal(step9MtCombGrossIncome.Text);
                        // Scans column 0 from the top and stops after the first row whose key is
                        // at least the combined income or equals MainWindow.maxIncome; rowval then
                        // steps back to that row. For keys 1000, 1050 and 1100 and an income of
                        // 1020, row 1 (1050) is used. The keys must ascend and reach maxIncome, or
                        // the scan runs past the last row.
                        while (tempval != MainWindow.maxIncome && tempval < findval)
                        {
                            tempval = Convert.ToDecimal(bcsotable.Rows[rowval][0]);
                            rowval += 1;
                        }
                        rowval -= 1;
                        holdit = Convert.ToDecimal(bcsotable.Rows[rowval][whatkids]);

                        // The same schedule amount, rounded to two places, goes to each party
                        // whose Prp box is marked X.
                        if (step9MtMotherPrp.Text == "X")
                        {
                            step9MtbcsoMother.Text = holdit.ToString();
                            step9MtbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtbcsoMother.Text), 2).ToString("");
                        }
                        if (step9MtFatherPrp.Text == "X")
                        {
                            step9MtbcsoFather.Text = holdit.ToString();
                            step9MtbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtbcsoFather.Text), 2).ToString("0.00");
                        }
                        if (step9MtCareTakerPrp.Text == "X")
                        {
                            step9MtbcsoCaretaker.Text = holdit.ToString();
                            step9MtbcsoCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtbcsoCaretaker.Text), 2).ToString("0.00");
                        }
                        // Above MainWindow.maxIncome, the amount from the capped row is replaced
                        // by highincome, called with the child column and the combined income.
                        if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > MainWindow.maxIncome)
                        {

                            if (step9MtMotherPrp.Text == "X")
                            {
                                step9MtbcsoMother.Text = (highincome(whatkids, findval)).ToString();

                            }
                            if (step9MtFatherPrp.Text == "X")
                            {
                                step9MtbcsoFather.Text = (highincome(whatkids, findval)).ToString();

                            }
                            if (step9MtCareTakerPrp.Text == "X")
                            {
                                step9MtbcsoCaretaker.Text = (highincome(whatkids, findval)).ToString();
                            }
                        }
                    }
                    else
                    {
                        // Split case: two lookups are made on the same income row. The father's
                        // BCSO box takes the column for the mother's child count, and the mother's
                        // box takes the column for the father's count.
                        if (momc > 5)
                        {
                            momc = 5;
                        }
                        if (dadc > 5)
                        {
                            dadc = 5;
                        }
                        rowval = 0;
                        tempval = 0;
                        holdit = 0;
                        findval = Convert.ToDecimal(step9MtCombGrossIncome.Text);
                        while ((tempval != MainWindow.maxIncome) && (tempval < findval))
                        {
                            
                            tempval = Convert.ToDecimal(bcsotable.Rows[rowval][0]);
                            rowval += 1;
                        }
                        rowval -= 1;
                        holdit = Convert.ToDecimal(bcsotable.Rows[rowval][momc]);
                        step9MtbcsoFather.Text = holdit.ToString();
                        if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > MainWindow.maxIncome)
                        {
                            step9MtbcsoFather.Text = (highincome(momc, findval)).ToString();
                        }

                        rowval = 0;
                        tempval = 0;
                        holdit = 0;
                        findval = Convert.ToDecimal(step9MtCombGrossIncome.Text);
                        while ((tempval != MainWindow.maxIncome) && (tempval < findval))
                        {
                            tempval = Convert.ToDecimal(bcsotable.Rows[rowval][0]);
                            rowval += 1;
                        }
                        rowval -= 1;
                        holdit = Convert.ToDecimal(bcsotable.Rows[rowval][dadc]);
                     
                        step9MtbcsoMother.Text = holdit.ToString();
                        if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > MainWindow.maxIncome)
                        {
                            step9MtbcsoMother.Text = (highincome(dadc, findval)).ToString();
                        }

                    }


                }
            }
           // Runs after the lookups and before stansplit, which reads the three BCSO boxes.
           SetBCSOIfSSRApplied();
           

          
            stansplit();
        }
        /// <summary>
        /// Splits the BCSO boxes by the percentage shares, applies the average-days adjustments and
        /// picks each parent's final adjusted BCSO, then calls totalbottom. shareA (the mother's
        /// share) and shareB (the father's share) are class fields written only by the branches
        /// that apply. A branch not taken leaves the value from an earlier run.
        /// </summary>
        private void stansplit()
        {
            decimal bcsoa = Convert.ToDecimal(step9MtbcsoMother.Text);
            decimal bcsob = Convert.ToDecimal(step9MtbcsoFather.Text);
            decimal bcsoc = Convert.ToDecimal(step9MtbcsoCaretaker.Text);
            // The boxes are rounded here, but bcsoa, bcsob and bcsoc keep their unrounded values
            // for the share products until they are re-read from the boxes further down.
            step9MtbcsoMother.Text = Math.Round(bcsoa, 2).ToString();
            step9MtbcsoFather.Text = Math.Round(bcsob, 2).ToString();
            step9MtbcsoCaretaker.Text = Math.Round(bcsoc, 2).ToString();
            decimal motherOwedBcso = 0;
            decimal percentA = Convert.ToDecimal(step9PercentShareIncMother.Text);
            decimal percentB = Convert.ToDecimal(step9PercentShareIncFather.Text);
            // A Prp parent's BCSO is shared by the other parent's percentage: 1000.00 with the
            // father at 40 gives the father 400.00. A caretaker's BCSO is shared by each named
            // parent. A split fills both shares, overwriting any set above.
            if (step9MtMotherPrp.Text == "X")
            {
                shareB = (bcsoa * percentB) / 100;
                step9MtsbcsoFather.Text = Math.Round(shareB, 2).ToString();
            }
            if (step9MtFatherPrp.Text == "X")
            {
                shareA = (bcsob * percentA) / 100;
                step9MtsbcsoMother.Text = Math.Round(shareA, 2).ToString();
            }
            if (step9MtCareTakerPrp.Text == "X")
            {
                if (mother.Text != "")
                {
                    shareA = (bcsoc * percentA) / 100;
                    step9MtsbcsoMother.Text = Math.Round(shareA, 2).ToString();
                }
                if (father.Text != "")
                {
                    shareB = (bcsoc * percentB) / 100;
                    step9MtsbcsoFather.Text = Math.Round(shareB, 2).ToString();
                }
            }

            if (step9MtMotherSplit.Text == "X")
            {
                shareA = (bcsob * percentA) / 100;
                step9MtsbcsoMother.Text = Math.Round(shareA, 2).ToString();

                shareB = (bcsoa * percentB) / 100;
                step9MtsbcsoFather.Text = Math.Round(shareB, 2).ToString();
            }

            decimal fatherOwedBcso = 0;
            decimal motherOwedShare = 0;
            decimal fatherOwedShare = 0;


            bcsoa = Convert.ToDecimal(step9MtbcsoMother.Text);
            bcsob = Convert.ToDecimal(step9MtbcsoFather.Text);
            bcsoc = Convert.ToDecimal(step9MtbcsoCaretaker.Text);
            if (bcsoa > 0)
            {
                fatherOwedBcso = bcsoa;
                fatherOwedShare = shareB;
            }
            // motherOwedBcso and motherOwedShare hold the father-primary BCSO and the mother's
            // share; fatherOwedBcso and fatherOwedShare hold the mother-primary BCSO and the
            // father's share. A caretaker fills the slot of whichever parent is named, and the
            // caretaker is handled last, so it wins.
            if (bcsob > 0)
            {
                motherOwedBcso = bcsob;
                motherOwedShare = shareA;
            }
            if (bcsoc > 0)
            {
                if (mother.Text != "")
                {
                    motherOwedBcso = bcsoc;
                    motherOwedShare = shareA;
                }
                if (father.Text != "")
                {
                    fatherOwedBcso = bcsoc;
                    fatherOwedShare = shareB;
                }
            }
            // Math.Round uses its default to-even rule here, so exactly 182.5 would become 182;
            // the text checks below restore 182.5 itself. An empty box leaves 0, which counts as
            // under 69.
            decimal momavg = 0;
            decimal dadavg = 0;
            if (!String.IsNullOrEmpty(step9MtMotherAvgDays.Text))
            {
                momavg = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text));
            }
            if (!String.IsNullOrEmpty(step9MtFatherAvgDays.Text))
            {
                dadavg = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text));
            }
            if (step9MtMotherAvgDays.Text == "182.5")
            {
                momavg = Convert.ToDecimal(step9MtMotherAvgDays.Text);
            }
            if (step9MtFatherAvgDays.Text == "182.5")
            {
                dadavg = Convert.ToDecimal(step9MtFatherAvgDays.Text);
            }

            if (nonParentCareTaker.Text == "")
            {
                // Keeps totalchild in step with the two counts when no caretaker is named.
                totalchild = momchild + dadchild;
            }

            // Below 69 days, the mother's amount grows by (69 - days)/365 of the value FindMinBCSO
            // returns for her owed share and SSR box. With 34 days and 730.00 that is 35/365 × 730
            // = 70.00, so her adjusted figure is 800.00. From 69 to 91 days neither adjustment
            // applies.
            if (momavg < 69)
            {
                motherPTA68 = ((69 - momavg) / 365) * FindMinBCSO(motherOwedShare, step9MotherSSRAdj.Text);
                motherPTA68 = Math.Round(motherPTA68, 2, MidpointRounding.AwayFromZero);
                step9MotherPTA68.Text = motherPTA68.ToString();
                step9MotherAdjBCSO68.Text = Math.Round(FindMinBCSO(motherOwedShare, step9MotherSSRAdj.Text) + motherPTA68, 2).ToString();
            }
            else if (momavg > 91 && nonParentCareTaker.Text == "")
            {
                // The factor 2/182.5 × days - 1 runs from about 0.01 at 92 days to 1 at 182.5. It
                // is multiplied by the BCSO the mother owes on and by the father's percentage,
                // then negated. With 146 days, 1000.00 and 40 percent: 0.6 × 1000 × 0.4 × -1 =
                // -240.00.
                motherPTA92 = ((2 / 182.5m * momavg) - 1) * motherOwedBcso * (percentB / 100) * -1;

                motherPTA92 = Math.Round(motherPTA92, 2, MidpointRounding.AwayFromZero);
                step9MotherPTA92.Text = motherPTA92.ToString();
            }

            // The father follows the same rules with his owed share and SSR box. Above 91 days his
            // figure uses the BCSO he owes on and the mother's percentage.
            if (dadavg < 69)
            {
                fatherPTA68 = ((69 - dadavg) / 365) * FindMinBCSO(fatherOwedShare, step9FatherSSRAdj.Text);
                fatherPTA68 = Math.Round(fatherPTA68, 2, MidpointRounding.AwayFromZero);
                step9FatherPTA68.Text = fatherPTA68.ToString();
                step9FatherAdjBCSO68.Text = Math.Round((FindMinBCSO(fatherOwedShare, step9FatherSSRAdj.Text) + fatherPTA68), 2).ToString();
            }
            else if (dadavg > 91 && nonParentCareTaker.Text == "")
            {
                fatherPTA92 = ((2 / 182.5m * dadavg) - 1) * fatherOwedBcso * (percentA / 100) * -1;
                fatherPTA92 = Math.Round(fatherPTA92, 2, MidpointRounding.AwayFromZero);
                step9FatherPTA92.Text = fatherPTA92.ToString();
            }
            // Defaults for a parent at 91 days or fewer: the ...92 boxes read N/A and the fields
            // are 0. Both shift flags start false.
            step9MotherAdjBCSO92.Text = "N/A";
            step9FatherAdjBCSO92.Text = "N/A";
            motherAdjBCSO92 = 0;
            fatherAdjBCSO92 = 0;
            bNotCalBCSOFather = false;
            bNotCalBCSOMother = false;
            if (momavg > 91)
            {
                // The owed share plus PTA92: a 600.00 share with -240.00 gives 360.00.
                motherAdjBCSO92 = Math.Round(motherOwedShare + motherPTA92, 2);
                step9MotherAdjBCSO92.Text = motherAdjBCSO92.ToString();
            }
            if (dadavg > 91)
            {
                fatherAdjBCSO92 = Math.Round(fatherOwedShare + fatherPTA92, 2);
                step9FatherAdjBCSO92.Text = fatherAdjBCSO92.ToString();
            }
            // A negative result moves to the other parent: mother -50.00 and father 200.00 become
            // 0.00 and 250.00, and bNotCalBCSOFather is set. Either shift writes both ...92 boxes
            // as numbers, which the split sum further down relies on.
            if (motherAdjBCSO92 < 0)
            {
                fatherAdjBCSO92 = Math.Round(fatherAdjBCSO92 - motherAdjBCSO92, 2);
                step9FatherAdjBCSO92.Text = fatherAdjBCSO92.ToString();
                motherAdjBCSO92 = 0;
                step9MotherAdjBCSO92.Text = motherAdjBCSO92.ToString();
                bNotCalBCSOFather = true;
            }
            // This check runs after the mother's, so it sees any amount already moved to the
            // father. The mirror case sets bNotCalBCSOMother.
            if (fatherAdjBCSO92 < 0)
            {
                motherAdjBCSO92 = Math.Round(motherAdjBCSO92 - fatherAdjBCSO92, 2);
                step9MotherAdjBCSO92.Text = motherAdjBCSO92.ToString();
                fatherAdjBCSO92 = 0;
                step9FatherAdjBCSO92.Text = fatherAdjBCSO92.ToString();
                bNotCalBCSOMother = true;
            }

            // Each parent's final figure is the PTA68 result under 69 days, the ...92 result over
            // 91 days, and otherwise the plain share. When the SSR box is not N/A (in any case),
            // the over-91 and middle figures go through FindMinCalBCSO with the SSR text and are
            // rounded to two places.
            if (momavg < 69)
            {
                step9MtAdjbcsoMother.Text = step9MotherAdjBCSO68.Text;
            }
            else if (momavg > 91)
            {
                if (step9MotherSSRAdj.Text.ToUpper() != "N/A")
                {

                    step9MtAdjbcsoMother.Text = Math.Round(FindMinCalBCSO(step9MotherAdjBCSO92.Text, step9MotherSSRAdj.Text), 2).ToString();
                }
                else
                {
                    step9MtAdjbcsoMother.Text = step9MotherAdjBCSO92.Text;
                }
            }
            else
            {
               
                if (step9MotherSSRAdj.Text.ToUpper() != "N/A")
                {
                    

                    step9MtAdjbcsoMother.Text = Math.Round(FindMinCalBCSO(step9MtsbcsoMother.Text, step9MotherSSRAdj.Text), 2).ToString();
                }
                else
                {
                    step9MtAdjbcsoMother.Text = step9MtsbcsoMother.Text;
                }
            }
            if (dadavg < 69)
            {
                step9MtAdjbcsoFather.Text = step9FatherAdjBCSO68.Text;
            }
            else if (dadavg > 91)
            {
                if (step9FatherSSRAdj.Text.ToUpper() != "N/A")
                {
                    step9MtAdjbcsoFather.Text = Math.Round(FindMinCalBCSO(step9FatherAdjBCSO92.Text, step9FatherSSRAdj.Text), 2).ToString();
                }
                else
                {
                    step9MtAdjbcsoFather.Text = step9FatherAdjBCSO92.Text;
                }
            }
            else
            {
               
                if (step9FatherSSRAdj.Text.ToUpper() != "N/A")
                {
                   

                    step9MtAdjbcsoFather.Text = Math.Round(FindMinCalBCSO(step9MtsbcsoFather.Text, step9FatherSSRAdj.Text), 2).ToString();

                }
                else
                {
                    step9MtAdjbcsoFather.Text = step9MtsbcsoFather.Text;
                }
            }

            // After a shift, the receiving parent's ...92 figure becomes their final value and the
            // other parent's becomes 0.00. bNotCalBCSOMother is tested first, so it prevails if
            // both flags are set.
            if(bNotCalBCSOMother)
            {
                step9MtAdjbcsoMother.Text = step9MotherAdjBCSO92.Text;
                step9MtAdjbcsoFather.Text = "0.00";
            }
            else if (bNotCalBCSOFather)
            {
                step9MtAdjbcsoFather.Text = step9FatherAdjBCSO92.Text;
                step9MtAdjbcsoMother.Text = "0.00";
            }
         // When both parents are marked Split, a shift happened and not both parents are over 91
         // days, each parent's ...92 figure is added to their final value. The conversions hold
         // because a set flag means both ...92 boxes were written with numbers.
         if(step9MtMotherSplit.Text == "X" && step9MtFatherSplit.Text == "X")
         {
             if (bNotCalBCSOMother || bNotCalBCSOFather)
             {
                 if (!((momavg > 91) && (dadavg > 91)))
                 {
                     step9MtAdjbcsoMother.Text = (Convert.ToDecimal(step9MtAdjbcsoMother.Text) + Convert.ToDecimal(step9MotherAdjBCSO92.Text)).ToString();
                     step9MtAdjbcsoFather.Text = (Convert.ToDecimal(step9MtAdjbcsoFather.Text) + Convert.ToDecimal(step9FatherAdjBCSO92.Text)).ToString();
                 }
                 
             }
         } 
            // totalbottom reads the percentage boxes from ptacalc and the step-6 expense boxes.
            totalbottom();
           
          
            
        }

        /// <summary>
        /// Totals each party's additional expenses and works out each parent's added-expense
        /// figure, then rounds both and calls splitadj. Every step-6 box read must hold decimal
        /// text.
        /// </summary>
        private void totalbottom()
        {
            decimal percentA = Convert.ToDecimal(step9PercentShareIncMother.Text);
            decimal percentB = Convert.ToDecimal(step9PercentShareIncFather.Text);

            // Each total is health insurance plus recurring uninsured plus work-related care,
            // formatted to two places and read back as a decimal.
            step9MtTotalAddExpMother.Text = (Convert.ToDecimal(step6HealthInsuMother.Text) + Convert.ToDecimal(step6RecurUnInsurMother.Text) +
                Convert.ToDecimal(step6WorkRelatedCareMother.Text)).ToString("0.00");

            step9MtTotalAddExpFather.Text = (Convert.ToDecimal(step6HealthInsuFather.Text) + Convert.ToDecimal(step6RecurUnInsurFather.Text) +
             Convert.ToDecimal(step6WorkRelatedCareFather.Text)).ToString("0.00");

            step9MtTotalAddExpCareTaker.Text = (Convert.ToDecimal(step6HealthInsuCareTaker.Text) + Convert.ToDecimal(step6RecurUnInsurCareTaker.Text) +
             Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text)).ToString("0.00");

            decimal mom = Convert.ToDecimal(step9MtTotalAddExpMother.Text);
            decimal dad = Convert.ToDecimal(step9MtTotalAddExpFather.Text);
            decimal caretaker = Convert.ToDecimal(step9MtTotalAddExpCareTaker.Text);

            decimal totalequalparents = momequal + dadequal;
            // With no caretaker, each parent is charged their percentage of the other parent's
            // total. A father's total of 300.00 at the mother's 60 percent gives her 180.00.
            if (nonParentCareTaker.Text == "")
            {
                step9MtAddexpMother.Text = (dad * (percentA / 100)).ToString();
                step9MtAddexpFather.Text = (mom * (percentB / 100)).ToString();
            }
            else
            {
                // With a caretaker and no mother named, the father's figure is the caretaker's
                // full total, whatever dadequal holds.
                if (mother.Text == "")
                {
                    if (dadequal == 0)
                    {
                        tempval = caretaker;
                        step9MtAddexpFather.Text = tempval.ToString();
                    }
                    else
                    {
                        step9MtAddexpFather.Text = caretaker.ToString();
                    }
                }
                if (father.Text == "")
                {
                    // Caretaker with only the mother named: the mother gets the full caretaker total.
                    if (momequal == 0)
                    {
                        tempval = caretaker;
                        step9MtAddexpMother.Text = tempval.ToString();
                    }
                    else
                    {
                        step9MtAddexpMother.Text = caretaker.ToString();
                    }


                }
                // With both parents and a caretaker, each parent pays their percentage of the
                // other parent's and the caretaker's totals, less what the other parent owes on
                // theirs. Father 100.00, mother 200.00, caretaker 300.00 at 60/40 gives mother 60
                // + 180 - 80 = 160.00 and father 80 + 120 - 60 = 140.00. The result does not
                // depend on totalequalparents and can be negative.
                if (father.Text != "" && mother.Text != "" && nonParentCareTaker.Text != "")
                {
                    if (totalequalparents == 0)
                    {
                        decimal motherShareOfFatherCosts = dad * (percentA / 100);
                        decimal fatherShareOfMotherCosts = mom * (percentB / 100);
                        decimal motherShareOfCaretakerCosts = caretaker * (percentA / 100);
                        decimal fatherShareOfCaretakerCosts = caretaker * (percentB / 100);
                        step9MtAddexpMother.Text = (motherShareOfFatherCosts + motherShareOfCaretakerCosts - fatherShareOfMotherCosts).ToString();
                        step9MtAddexpFather.Text = (fatherShareOfMotherCosts + fatherShareOfCaretakerCosts - motherShareOfFatherCosts).ToString();
                    }
                    else
                    {
                        decimal motherShareOfFatherCosts = dad * (percentA / 100);
                        decimal fatherShareOfMotherCosts = mom * (percentB / 100);
                        decimal motherShareOfCaretakerCosts = caretaker * (percentA / 100);
                        decimal fatherShareOfCaretakerCosts = caretaker * (percentB / 100);
                        step9MtAddexpMother.Text = (motherShareOfFatherCosts + motherShareOfCaretakerCosts - fatherShareOfMotherCosts).ToString();
                        step9MtAddexpFather.Text = (fatherShareOfMotherCosts + fatherShareOfCaretakerCosts - motherShareOfFatherCosts).ToString();
                    }

                }
            }
            // Rounded away from zero to two places. A box not written above keeps its earlier text
            // and is only re-rounded: for example the mother's box when only the father is named
            // alongside a caretaker.
            step9MtAddexpMother.Text = Math.Round(Convert.ToDecimal(step9MtAddexpMother.Text),2,MidpointRounding.AwayFromZero).ToString();
            step9MtAddexpFather.Text = Math.Round(Convert.ToDecimal(step9MtAddexpFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
                // tempval is a shared scratch field used across the steps; it is cleared before
                // splitadj runs.
                tempval = 0;
          
            splitadj();
            
           
        }
       
    }

  
}
