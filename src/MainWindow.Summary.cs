/*
 * Fills the step-9 summary boxes of MainWindow from values held in the text boxes of earlier
 * steps, and computes high-income support amounts and credit caps. fillsummary reads case data,
 * income shares, expenses and the worksheet figures in the step9Mt boxes, rounds and formats them
 * into step9Ms boxes, picks a parenting type, and lists children taken from the step-2, step-4 and
 * step-5 name and birth-date boxes. highincome and hiincome apply the same five-column
 * rate-and-base formula to income above maxIncome. hiincome and credcap take the parent from
 * findit and the column from tempfind, so those fields must be set before either is called. Values
 * are parsed with Convert.ToDecimal, so text that is not a number throws FormatException.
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
        /// <summary>
        /// Takes the child count, equal-time child counts and each parent's days as arguments, and
        /// reads everything else from form boxes. It writes only to the summary boxes, except in
        /// the two-parent branch further down, where blank step9Mt boxes are written back as
        /// "0.00".
        /// </summary>
        private void fillsummary(decimal totalchild, decimal momequal, decimal dadequal, decimal daysMother, decimal daysFather)
        {
            // Case number and docket number are copied as text, without checks.
            step9MsCaseid.Text = tcsesCaseNum.Text;
            step9MsDocketNum.Text = docketNum.Text;
            // The summary date is always the current local date at the moment of the call, not a
            // date taken from the case.
            string strDate = DateTime.Now.ToString("MM/dd/yyyy");
            step9MsSumDate.Text = strDate;
            step9MsNumOfChildren.Text = totalchild.ToString();
            // equalTimeChildren is the number of equal-time children. The combination-parenting
            // test below compares it with totalchild.
            decimal equalTimeChildren = momequal + dadequal;
            // Standard parenting is the default, and the two tests below can replace it. Because
            // combination is tested last, it wins whenever both tests would hold.
            step9MsParentType.Text = "ST  -  STANDARD PARENTING";

            // Split parenting needs neither parent to have equal-time children, both momchild and
            // dadchild to be positive, and the caretaker box not to hold "X". Since split requires
            // momequal and dadequal to be 0, the combination test below can never replace a split
            // result.
            if (momequal == 0 && dadequal == 0 && momchild > 0 && dadchild > 0 && step9MtCareTakerPrp.Text != "X")
                step9MsParentType.Text = "SP  -  SPLIT PARENTING";

            // Combination parenting applies when any equal-time count is positive but
            // equalTimeChildren does not reach totalchild. For example, momequal 0 + dadequal 1
            // against totalchild 3 gives combination.
            if ((momequal > 0 || dadequal > 0) && equalTimeChildren != totalchild)
                step9MsParentType.Text = "CO  -  COMBINATION PARENTING";

            // The percentages are copied as text with "%" appended. They are not parsed or
            // rounded, so whatever the step-9 boxes hold appears as is.
            step9MsPiMother.Text = step9PercentShareIncMother.Text + "%";
            step9MsPiFather.Text = step9PercentShareIncFather.Text + "%";
            // The low-income flag is always written as "N" here.
            step9MsLowInc.Text = "N";
            step9MsChildCare.Text = "";
            // Child care shows "B" when any of the three work-related care amounts is positive,
            // and stays empty otherwise. All three boxes must parse, even if the first is already
            // positive only the first conversion is needed, because || stops at the first true
            // test.
            if (Convert.ToDecimal(step6WorkRelatedCareMother.Text) > 0 || Convert.ToDecimal(step6WorkRelatedCareFather.Text) > 0 || Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text) > 0)
                step9MsChildCare.Text = "B";

            // Math.Round(decimal) rounds halves to even, so 200.5 gives 200 and 201.5 gives 202.
            // Without this branch the exact half-year value 182.5 would display as 182, so it is
            // printed unrounded instead.
            if (daysMother != 182.5M)
            {
                step9MsSumDaysMother.Text = Math.Round(daysMother).ToString();
            }
            else
            {
                step9MsSumDaysMother.Text = daysMother.ToString();
            }
            if (daysFather != 182.5M)
            {
                step9MsSumDaysFather.Text = Math.Round(daysFather).ToString();
            }
            else
            {
                step9MsSumDaysFather.Text = daysFather.ToString();
            }
            // Math.Round to 2 places lowers the scale but never adds digits, so these boxes show
            // the value's own scale: "12.5" stays "12.5", while "12.345" becomes "12.34". Lines
            // that need two fixed decimals use ToString("0.00") instead.
            step9MsSubTotalMother.Text = Math.Round(Convert.ToDecimal(step9MtMotherSubtotal.Text), 2).ToString();
            step9MsSubTotalFather.Text = Math.Round(Convert.ToDecimal(step9MtFatherSubtotal.Text), 2).ToString();
            step9MsCreditMother.Text = Math.Round(0m, 2).ToString();
            step9MsCreditFather.Text = Math.Round(0m, 2).ToString();
            // The credit shown for each parent is the sum of the in-home and not-in-home credits,
            // rounded to 2 places. For example, 100.25 + 50.5 gives 150.75.
            step9MsCreditMother.Text = Math.Round(Decimal.Add(Convert.ToDecimal(step9MtInHomeCreditMother.Text), Convert.ToDecimal(step9MtNotInHomeCreditMother.Text)), 2).ToString();
            step9MsCreditFather.Text = Math.Round(Decimal.Add(Convert.ToDecimal(step9MtInHomeCreditFather.Text), Convert.ToDecimal(step9MtNotInHomeCreditFather.Text)), 2).ToString();
            // Health insurance, recurring uninsured medical costs and work-related child care
            // always show two decimals because of the "0.00" format, so 40 is shown as "40.00".
            step9MsHiMother.Text = Math.Round(Convert.ToDecimal(step6HealthInsuMother.Text), 2).ToString("0.00");
            step9MsHiFather.Text = Math.Round(Convert.ToDecimal(step6HealthInsuFather.Text), 2).ToString("0.00");
            step9MsHiCareTaker.Text = Math.Round(Convert.ToDecimal(step6HealthInsuCareTaker.Text), 2).ToString("0.00");
            stp9MsRecMedMother.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurMother.Text), 2).ToString("0.00");
            stp9MsRecMedFather.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurFather.Text), 2).ToString("0.00");
            stp9MsRecMedCareTaker.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurCareTaker.Text), 2).ToString("0.00");
            step9MsChildCareMother.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareMother.Text), 2).ToString("0.00");
            step9MsChildCareFather.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareFather.Text), 2).ToString("0.00");
            step9MsChildCareCareTaker.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text), 2).ToString("0.00");
            // PCSO rounds halves away from zero, so 10.125 becomes 10.13, where the default
            // to-even rounding used elsewhere would give 10.12.
            step9MsPcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtPcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MsPcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtPcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            // Deviation, SSA benefit and final CSO default to "0.00" and stay so when neither
            // branch below writes them.
            step9MsDev.Text = "0.00";
            step9MsSsa.Text = "0.00";
            step9MsFcso.Text = "0.00";
            // The mother's figures are used when her FCSO or final CSO is positive. Her deviation,
            // benefit and final CSO are converted here before the blank checks below run, so those
            // boxes must already hold numbers at this point.
            if (Convert.ToDecimal(step9MtFcsoMother.Text) > 0 || Convert.ToDecimal(step9MtFinalcsoMother.Text) > 0)
            {
                step9MsDev.Text = Math.Round(Convert.ToDecimal(step9MtDevMother.Text), 2).ToString();
                step9MsSsa.Text = Math.Round(Convert.ToDecimal(step9MtMotherBenefit.Text), 2).ToString();
                step9MsFcso.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoMother.Text), 2).ToString();
                // Inside this block blank step9Mt boxes are written back as "0.00", which changes
                // the input boxes themselves and not only the summary. The father's values are
                // then appended after a slash.
                if (Convert.ToDecimal(step9MtFcsoFather.Text) > 0 || Convert.ToDecimal(step9MtFinalcsoMother.Text) > 0)
                {
                    if (step9MtDevMother.Text == "")
                    {
                        step9MtDevMother.Text = "0.00";
                        step9MsDev.Text = "0.00";
                    }
                    if (step9MtMotherBenefit.Text == "")
                    {
                        step9MtMotherBenefit.Text = "0.00";
                        step9MsSsa.Text = "0.00";
                    }
                    if (step9MtFcsoMother.Text == "")
                    {
                        step9MtFcsoMother.Text = "0.00";
                        step9MsFcso.Text = "0.00";
                    }
                    if (step9MtDevFather.Text == "")
                    {
                        step9MtDevFather.Text = "0.00";
                    }
                    if (step9MtFatherBenefit.Text == "")
                    {
                        step9MtFatherBenefit.Text = "0.00";
                    }
                    if (step9MtFcsoFather.Text == "")
                    {
                        step9MtFcsoFather.Text = "0.00";
                    }

                    // The zero tests compare text, so only the exact strings "0.00" and "0" count
                    // as zero. Any other form, such as "0.000", is treated as a value and
                    // appended.
                    if (step9MtDevFather.Text != "0.00" && step9MtDevFather.Text != "0")
                    {
                        // The result has the form "mother/father". For example, a summary value of
                        // "125.00" and a father deviation of "80.5" give "125.00/80.5", because
                        // Convert.ToDecimal keeps the scale written in the text.
                        step9MsDev.Text = string.Format("{0}/{1}", Convert.ToDecimal(step9MsDev.Text), Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2));
                    }
                    if (step9MtFatherBenefit.Text != "0.00" && step9MtFatherBenefit.Text != "0")
                    {
                        step9MsSsa.Text = string.Format("{0}/{1}", Convert.ToDecimal(step9MsSsa.Text), Math.Round(Convert.ToDecimal(step9MtFatherBenefit.Text), 2));
                    }
                    if (step9MtFinalcsoFather.Text != "0.00" && step9MtFinalcsoFather.Text !="0")
                    {
                        step9MsFcso.Text = string.Format("{0}/{1}", Convert.ToDecimal(step9MsFcso.Text), Math.Round(Convert.ToDecimal(step9MtFinalcsoFather.Text), 2));
                    }
                }
            }
            else
            {
                // This path is used only when the mother has no amount. The father's figures fill
                // the summary then.
                if (Convert.ToDecimal(step9MtFcsoFather.Text) != 0 || Convert.ToDecimal(step9MtFatherBenefit.Text) != 0)
                {
                    // In this branch deviation and final CSO use the "0.00" format, while the SSA
                    // benefit keeps its own scale after rounding.
                    step9MsDev.Text = Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2).ToString("0.00");
                    step9MsSsa.Text = Math.Round(Convert.ToDecimal(step9MtFatherBenefit.Text), 2).ToString();
                    step9MsFcso.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoFather.Text), 2).ToString("0.00");
                }
            }
            // The significant-variance flag starts as "Y". Either parent can turn it to "N": the
            // parent needs non-zero current support, an "X" in the ARP box, and an actual variance
            // below the significant-variance threshold.
            step9MsSigVar.Text = "Y";
            if (Convert.ToDecimal(step7CurrChildSuppMother.Text) != 0 && step9MtMotherArp.Text == "X")
            {
                if (Convert.ToDecimal(step9MtActvarMother.Text) < Convert.ToDecimal(step9MtSigvarMother.Text))
                {
                    step9MsSigVar.Text = "N";
                }
            }
            if (Convert.ToDecimal(step7CurrChildSuppFather.Text) != 0 && step9MtFatherArp.Text == "X")
            {
                if (Convert.ToDecimal(step9MtActvarFather.Text) < Convert.ToDecimal(step9MtSigvarFather.Text))
                {
                    step9MsSigVar.Text = "N";
                }
            }
            // Each step's children are held in ten fixed slots. Names and the values paired with
            // them share an index, so orderChildren[i] goes with orderBirthDates[i],
            // motherInHomeChildren[i] with motherInHomeBirthDates[i], and so on.
            string[] orderChildren = new string[10]
         {
        step2Ch1.Text,
        step2Ch2.Text,
        step2Ch3.Text,
        step2Ch4.Text,
        step2Ch5.Text,
        step2Ch6.Text,
        step2Ch7.Text,
        step2Ch8.Text,
        step2Ch9.Text,
        step2Ch10.Text
         };
            // Birth dates are paired with names by slot number. A date in a slot whose name is
            // empty is never shown.
            string[] orderBirthDates = new string[10]
            {
        step2D1.Text,
        step2D2.Text,
        step2D3.Text,
        step2D4.Text,
        step2D5.Text,
        step2D6.Text,
        step2D7.Text,
        step2D8.Text,
        step2D9.Text,
        step2D10.Text
            };
            // In-home children of each parent come from step 4 and children outside the home come
            // from step 5, each in ten slots.
            string[] motherInHomeChildren = new string[10]
            {
        step4ChM1.Text,
        step4ChM2.Text,
        step4ChM3.Text,
        step4ChM4.Text,
        step4ChM5.Text,
        step4ChM6.Text,
        step4ChM7.Text,
        step4ChM8.Text,
        step4ChM9.Text,
        step4ChM10.Text
            };
            string[] motherInHomeBirthDates = new string[10]
            {
        step4DM1.Text,
        step4DM2.Text,
        step4DM3.Text,
        step4DM4.Text,
        step4DM5.Text,
        step4DM6.Text,
        step4DM7.Text,
        step4DM8.Text,
        step4DM9.Text,
        step4DM10.Text
            };
            string[] fatherInHomeChildren = new string[10]
            {
        step4ChF1.Text,
        step4ChF2.Text,
        step4ChF3.Text,
        step4ChF4.Text,
        step4ChF5.Text,
        step4ChF6.Text,
        step4ChF7.Text,
        step4ChF8.Text,
        step4ChF9.Text,
        step4ChF10.Text
            };
            string[] fatherInHomeBirthDates = new string[10]
            {
        step4DF1.Text,
        step4DF2.Text,
        step4DF3.Text,
        step4DF4.Text,
        step4DF5.Text,
        step4DF6.Text,
        step4DF7.Text,
        step4DF8.Text,
        step4DF9.Text,
        step4DF10.Text
            };
            string[] motherOutsideChildren = new string[10]
            {
        step5ChM1.Text,
        step5ChM2.Text,
        step5ChM3.Text,
        step5ChM4.Text,
        step5ChM5.Text,
        step5ChM6.Text,
        step5ChM7.Text,
        step5ChM8.Text,
        step5ChM9.Text,
        step5ChM10.Text
            };
            string[] motherOutsideBirthDates = new string[10]
            {
        step5DM1.Text,
        step5DM2.Text,
        step5DM3.Text,
        step5DM4.Text,
        step5DM5.Text,
        step5DM6.Text,
        step5DM7.Text,
        step5DM8.Text,
        step5DM9.Text,
        step5DM10.Text
            };
            string[] fatherOutsideChildren = new string[10]
            {
        step5ChF1.Text,
        step5ChF2.Text,
        step5ChF3.Text,
        step5ChF4.Text,
        step5ChF5.Text,
        step5ChF6.Text,
        step5ChF7.Text,
        step5ChF8.Text,
        step5ChF9.Text,
        step5ChF10.Text
            };
            string[] fatherOutsideBirthDates = new string[10]
            {
        step5DF1.Text,
        step5DF2.Text,
        step5DF3.Text,
        step5DF4.Text,
        step5DF5.Text,
        step5DF6.Text,
        step5DF7.Text,
        step5DF8.Text,
        step5DF9.Text,
        step5DF10.Text
            };
            // Fifty output slots hold up to five lists of ten children each, so the filling loops
            // below cannot overflow. The empty-string entries also clear any text left from an
            // earlier call in unused summary rows.
            string[] strArray1 = new string[50]
            {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""
            };
            string[] strArray2 = new string[50]
            {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""
            };
            // index1 starts at -1 and is incremented before each write, so the first listed child
            // lands in slot 0. Empty name slots are skipped, so the list is packed: names in slots
            // 0 and 2 become rows 0 and 1.
            int index1 = -1;
            for (int index2 = 0; index2 < orderChildren.Length; ++index2)
            {
                if (orderChildren[index2] != "")
                {
                    ++index1;
                    // Rows from step 2 are marked "O" and rows from steps 4 and 5 are marked "C".
                    // The first lists every step-2 child, followed in order by mother in-home,
                    // father in-home, mother outside and father outside.
                    strArray1[index1] = "     O                " + orderChildren[index2];
                    strArray2[index1] = orderBirthDates[index2];
                }
            }
            for (int index2 = 0; index2 < motherInHomeChildren.Length; ++index2)
            {
                if (motherInHomeChildren[index2] != "")
                {
                    ++index1;
                    strArray1[index1] = "     C                " + motherInHomeChildren[index2];
                    string detail = motherInHomeBirthDates[index2];
                    // && binds tighter than ||, so the test reads ARP == "X" || (Split == "X" &&
                    // FCSO > 0). The FCSO box is parsed only when the ARP test fails and the split
                    // box holds "X". The "Y" column marks a child in the home.
                    if (step9MtMotherArp.Text == "X" || step9MtMotherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoMother.Text) > 0)
                        detail += "                           Y                                            ARP";
                    else
                        detail += "                           Y                                            PRP";
                    strArray2[index1] = detail;
                }
            }
            for (int index2 = 0; index2 < fatherInHomeChildren.Length; ++index2)
            {
                if (fatherInHomeChildren[index2] != "")
                {
                    ++index1;
                    strArray1[index1] = "     C                " + fatherInHomeChildren[index2];
                    string detail = fatherInHomeBirthDates[index2];
                    if (step9MtFatherArp.Text == "X" || step9MtFatherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoFather.Text) > 0)
                        detail += "                           Y                                            ARP";
                    else
                        detail += "                           Y                                            PRP";
                    strArray2[index1] = detail;
                }
            }
            for (int index2 = 0; index2 < motherOutsideChildren.Length; ++index2)
            {
                if (motherOutsideChildren[index2] != "")
                {
                    ++index1;
                    strArray1[index1] = "     C                " + motherOutsideChildren[index2];
                    string detail = motherOutsideBirthDates[index2];
                    // Children outside the home get "N" in the same column. The ARP/PRP label
                    // follows the same rule as for the in-home rows.
                    if (step9MtMotherArp.Text == "X" || step9MtMotherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoMother.Text) > 0)
                        detail += "                           N                                            ARP";
                    else
                        detail += "                           N                                            PRP";
                    strArray2[index1] = detail;
                }
            }
            for (int index2 = 0; index2 < fatherOutsideChildren.Length; ++index2)
            {
                if (fatherOutsideChildren[index2] != "")
                {
                    ++index1;
                    strArray1[index1] = "     C                " + fatherOutsideChildren[index2];
                    string detail = fatherOutsideBirthDates[index2];
                    if (step9MtFatherArp.Text == "X" || step9MtFatherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoFather.Text) > 0)
                        detail += "                           N                                            ARP";
                    else
                        detail += "                           N                                            PRP";
                    strArray2[index1] = detail;
                }
            }
            // Names fill the 50 N boxes and dates with their detail text fill the 50 D boxes,
            // matched by index.
            step9IscsN1.Text = strArray1[0];
            step9IscsN2.Text = strArray1[1];
            step9IscsN3.Text = strArray1[2];
            step9IscsN4.Text = strArray1[3];
            step9IscsN5.Text = strArray1[4];
            step9IscsN6.Text = strArray1[5];
            step9IscsN7.Text = strArray1[6];
            step9IscsN8.Text = strArray1[7];
            step9IscsN9.Text = strArray1[8];
            step9IscsN10.Text = strArray1[9];
            step9IscsN11.Text = strArray1[10];
            step9IscsN12.Text = strArray1[11];
            step9IscsN13.Text = strArray1[12];
            step9IscsN14.Text = strArray1[13];
            step9IscsN15.Text = strArray1[14];
            step9IscsN16.Text = strArray1[15];
            step9IscsN17.Text = strArray1[16];
            step9IscsN18.Text = strArray1[17];
            step9IscsN19.Text = strArray1[18];
            step9IscsN20.Text = strArray1[19];
            step9IscsN21.Text = strArray1[20];
            step9IscsN22.Text = strArray1[21];
            step9IscsN23.Text = strArray1[22];
            step9IscsN24.Text = strArray1[23];
            step9IscsN25.Text = strArray1[24];
            step9IscsN26.Text = strArray1[25];
            step9IscsN27.Text = strArray1[26];
            step9IscsN28.Text = strArray1[27];
            step9IscsN29.Text = strArray1[28];
            step9IscsN30.Text = strArray1[29];
            step9IscsN31.Text = strArray1[30];
            step9IscsN32.Text = strArray1[31];
            step9IscsN33.Text = strArray1[32];
            step9IscsN34.Text = strArray1[33];
            step9IscsN35.Text = strArray1[34];
            step9IscsN36.Text = strArray1[35];
            step9IscsN37.Text = strArray1[36];
            step9IscsN38.Text = strArray1[37];
            step9IscsN39.Text = strArray1[38];
            step9IscsN40.Text = strArray1[39];
            step9IscsN41.Text = strArray1[40];
            step9IscsN42.Text = strArray1[41];
            step9IscsN43.Text = strArray1[42];
            step9IscsN44.Text = strArray1[43];
            step9IscsN45.Text = strArray1[44];
            step9IscsN46.Text = strArray1[45];
            step9IscsN47.Text = strArray1[46];
            step9IscsN48.Text = strArray1[47];
            step9IscsN49.Text = strArray1[48];
            step9IscsN50.Text = strArray1[49];
            // Each D box holds the birth date and, for step-4 and step-5 children, the padded home
            // flag and ARP/PRP label. For step-2 children it holds only the date.
            step9IscsD1.Text = strArray2[0];
            step9IscsD2.Text = strArray2[1];
            step9IscsD3.Text = strArray2[2];
            step9IscsD4.Text = strArray2[3];
            step9IscsD5.Text = strArray2[4];
            step9IscsD6.Text = strArray2[5];
            step9IscsD7.Text = strArray2[6];
            step9IscsD8.Text = strArray2[7];
            step9IscsD9.Text = strArray2[8];
            step9IscsD10.Text = strArray2[9];
            step9IscsD11.Text = strArray2[10];
            step9IscsD12.Text = strArray2[11];
            step9IscsD13.Text = strArray2[12];
            step9IscsD14.Text = strArray2[13];
            step9IscsD15.Text = strArray2[14];
            step9IscsD16.Text = strArray2[15];
            step9IscsD17.Text = strArray2[16];
            step9IscsD18.Text = strArray2[17];
            step9IscsD19.Text = strArray2[18];
            step9IscsD20.Text = strArray2[19];
            step9IscsD21.Text = strArray2[20];
            step9IscsD22.Text = strArray2[21];
            step9IscsD23.Text = strArray2[22];
            step9IscsD24.Text = strArray2[23];
            step9IscsD25.Text = strArray2[24];
            step9IscsD26.Text = strArray2[25];
            step9IscsD27.Text = strArray2[26];
            step9IscsD28.Text = strArray2[27];
            step9IscsD29.Text = strArray2[28];
            step9IscsD30.Text = strArray2[29];
            step9IscsD31.Text = strArray2[30];
            step9IscsD32.Text = strArray2[31];
            step9IscsD33.Text = strArray2[32];
            step9IscsD34.Text = strArray2[33];
            step9IscsD35.Text = strArray2[34];
            step9IscsD36.Text = strArray2[35];
            step9IscsD37.Text = strArray2[36];
            step9IscsD38.Text = strArray2[37];
            step9IscsD39.Text = strArray2[38];
            step9IscsD40.Text = strArray2[39];
            step9IscsD41.Text = strArray2[40];
            step9IscsD42.Text = strArray2[41];
            step9IscsD43.Text = strArray2[42];
            step9IscsD44.Text = strArray2[43];
            step9IscsD45.Text = strArray2[44];
            step9IscsD46.Text = strArray2[45];
            step9IscsD47.Text = strArray2[46];
            step9IscsD48.Text = strArray2[47];
            step9IscsD49.Text = strArray2[48];
            step9IscsD50.Text = strArray2[49];

            // The comparison ignores case through ToUpper, so "n/a" also counts. The result is "N"
            // only when both parents show N/A, and "Y" otherwise, including when a box is empty.
            if (step9MotherSSRAdj.Text.ToUpper() != "N/A" || step9FatherSSRAdj.Text.ToUpper() !="N/A")
            {
                step9SSRAdjValue.Text = "Y";
            }
            else
            {
                step9SSRAdjValue.Text = "N";
            }
            // The result is "Y" only when both boxes are non-empty and at least one holds "y" or
            // "Y". If either box is empty, the result is "N" even when the other holds "Y".
            if (!string.IsNullOrEmpty(step9MeanTestedIncMother.Text) && !string.IsNullOrEmpty(step9MeanTestedIncFather.Text))
            {
                if (step9MeanTestedIncMother.Text.ToUpper() == "Y" || step9MeanTestedIncFather.Text.ToUpper() == "Y")
                {
                    step9MeanTestedValue.Text = "Y";
                }
                else
                {
                    step9MeanTestedValue.Text = "N";
                }
            }
            else
            {
                step9MeanTestedValue.Text = "N";
            }
        }

        /// <summary>
        /// Computes support for income above maxIncome as excess × rate + base for the given
        /// column, rounding halves away from zero to 2 places. For example, column 1 with income
        /// 1000 above maxIncome gives 1000 × 0.0681 + 2231 = 2299.10.
        /// </summary>
        private decimal highincome(int colval, decimal income)
        {
            // If income is below maxIncome, excess is negative and the result falls below the
            // column's base amount.
            decimal excess = income - maxIncome;
            // For a colval outside 1 to 5 the rate and base stay 0, so the method returns 0
            // whatever the income.
            decimal rate = 0m;
            decimal baseAmount = 0m;
            // Rate and base both rise with the column number, from 0.0681 and 2231 in column 1 to
            // 0.0866 and 3624 in column 5.
            if (colval == 1)
            {
                rate = 0.0681m;
                baseAmount = 2231m;
            }
            if (colval == 2)
            {
                rate = 0.0722m;
                baseAmount = 2803m;
            }
            if (colval == 3)
            {
                rate = 0.0777m;
                baseAmount = 2954m;
            }
            if (colval == 4)
            {
                rate = 0.0805m;
                baseAmount = 3294m;
            }
            if (colval == 5)
            {
                rate = 0.0866m;
                baseAmount = 3624m;
            }
            // Midpoint rounding goes away from zero, so an exact 2299.105 becomes 2299.11.
            return Math.Round(excess * rate + baseAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Uses the same table as highincome. The parent comes from findit, where "A" means the
        /// mother's gross income and "B" the father's, and the column comes from tempfind instead
        /// of from parameters.
        /// </summary>
        private decimal hiincome()
        {
            // When findit is neither "A" nor "B", excess stays 0 and the result is only the
            // column's base amount. For example, tempfind 3 then returns 2954.00.
            decimal excess = 0m;
            if (findit == "A")
                excess = Convert.ToDecimal(step9McGrossIncomeMother.Text) - maxIncome;

            if (findit == "B")
                excess = Convert.ToDecimal(step9McGrossIncomeFather.Text) - maxIncome;

            decimal rate = 0m;
            // The base is an int here and is widened to decimal in the final expression, so the
            // result matches highincome for the same column and income.
            int baseAmount = 0;
            if (tempfind == 1)
            {
                rate = 0.0681m;
                baseAmount = 2231;
            }
            if (tempfind == 2)
            {
                rate = 0.0722m;
                baseAmount = 2803;
            }
            if (tempfind == 3)
            {
                rate = 0.0777m;
                baseAmount = 2954;
            }
            if (tempfind == 4)
            {
                rate = 0.0805m;
                baseAmount = 3294;
            }
            if (tempfind == 5)
            {
                rate = 0.0866m;
                baseAmount = 3624;
            }
            return Math.Round(excess * rate + baseAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns a credit cap for one parent and one credit type. findit chooses the parent ("A"
        /// mother, "B" father), amttemp the credit ("IH" in-home, "NIH" not in-home) and tempfind
        /// the column from 1 to 5. All six boxes are parsed first, so each must hold a number even
        /// when it is not used.
        /// </summary>
        private double credcap()
        {
            decimal inHomeCreditMother = Convert.ToDecimal(step9MtInHomeCreditMother.Text);
            decimal inHomeCreditFather = Convert.ToDecimal(step9MtInHomeCreditFather.Text);
            decimal notInHomeCreditMother = Convert.ToDecimal(step9MtNotInHomeCreditMother.Text);
            decimal notInHomeCreditFather = Convert.ToDecimal(step9MtNotInHomeCreditFather.Text);
            // The cap stays 0.0 when gross income is 10000 or less, when findit or amttemp match
            // no branch, when tempfind is outside 1 to 5, or when the credit is below the column's
            // threshold.
            double cap = 0.0;
            decimal grossIncomeMother = Convert.ToDecimal(step9McGrossIncomeMother.Text);
            decimal grossIncomeFather = Convert.ToDecimal(step9McGrossIncomeFather.Text);
            // In every column the threshold is three quarters of the cap: 1575 of 2100, 2400 of
            // 3200, 3075 of 4100, 3450 of 4600 and 3750 of 5000. A credit equal to the threshold
            // is enough because the test is >=.
            if (findit == "A" && grossIncomeMother > 10000m)
            {
                // For example, findit "A", mother gross income 12000, amttemp "IH", tempfind 2 and
                // an in-home credit of 2500 (at least 2400) give a cap of 3200.0.
                if (amttemp == "IH")
                {
                    if (tempfind == 1 && inHomeCreditMother >= 1575m)
                        cap = 2100.0;
                    if (tempfind == 2 && inHomeCreditMother >= 2400m)
                        cap = 3200.0;
                    if (tempfind == 3 && inHomeCreditMother >= 3075m)
                        cap = 4100.0;
                    if (tempfind == 4 && inHomeCreditMother >= 3450m)
                        cap = 4600.0;
                    if (tempfind == 5 && inHomeCreditMother >= 3750m)
                        cap = 5000.0;
                }
                // The not-in-home branch uses the same thresholds and caps as the in-home branch,
                // applied to the not-in-home credit.
                if (amttemp == "NIH")
                {
                    if (tempfind == 1 && notInHomeCreditMother >= 1575m)
                        cap = 2100.0;
                    if (tempfind == 2 && notInHomeCreditMother >= 2400m)
                        cap = 3200.0;
                    if (tempfind == 3 && notInHomeCreditMother >= 3075m)
                        cap = 4100.0;
                    if (tempfind == 4 && notInHomeCreditMother >= 3450m)
                        cap = 4600.0;
                    if (tempfind == 5 && notInHomeCreditMother >= 3750m)
                        cap = 5000.0;
                }
            }
            // The father's branch mirrors the mother's, using his gross income and his in-home or
            // not-in-home credit.
            if (findit == "B" && grossIncomeFather > 10000m)
            {
                if (amttemp == "IH")
                {
                    if (tempfind == 1 && inHomeCreditFather >= 1575m)
                        cap = 2100.0;
                    if (tempfind == 2 && inHomeCreditFather >= 2400m)
                        cap = 3200.0;
                    if (tempfind == 3 && inHomeCreditFather >= 3075m)
                        cap = 4100.0;
                    if (tempfind == 4 && inHomeCreditFather >= 3450m)
                        cap = 4600.0;
                    if (tempfind == 5 && inHomeCreditFather >= 3750m)
                        cap = 5000.0;
                }
                if (amttemp == "NIH")
                {
                    if (tempfind == 1 && notInHomeCreditFather >= 1575m)
                        cap = 2100.0;
                    if (tempfind == 2 && notInHomeCreditFather >= 2400m)
                        cap = 3200.0;
                    if (tempfind == 3 && notInHomeCreditFather >= 3075m)
                        cap = 4100.0;
                    if (tempfind == 4 && notInHomeCreditFather >= 3450m)
                        cap = 4600.0;
                    if (tempfind == 5 && notInHomeCreditFather >= 3750m)
                        cap = 5000.0;
                }
            }
            // The cap is returned as a double, unlike the decimal results of highincome and
            // hiincome, so callers that mix it with decimals must convert it.
            return cap;
        }
    }
}
