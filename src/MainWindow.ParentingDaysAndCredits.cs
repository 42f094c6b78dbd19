/*
 * Turns the per-child day counts and incomes entered in earlier steps into the step 9 figures.
 * These are X marks in the Prp, Arp and Split boxes, each parent's average parenting days, each
 * parent's income less the SelfTax amount, and in-home and not-in-home child credits. daycheck
 * runs these parts in order, because the credit lookups need the net incomes and the final caps
 * need the credits already written. The credit lookups share class fields such as rowval, tempval,
 * findval, holdit, findit, amttemp and tempfind, and draw on Schedule(), hiincome(), credcap() and
 * maxIncome. The method ends by calling ptacalc.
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
        /// Reads every input from the window's text boxes and writes results back into them, so it
        /// runs on the WPF UI thread after the earlier steps are filled in. Numeric fields go
        /// through Convert.ToDecimal, which throws FormatException on blank or non-numeric text, so
        /// the income, SelfTax and step5 Mdms/Fdms boxes must hold numbers. The counters momchild,
        /// dadchild, momequal, dadequal, totalchild, momdays and daddays are fields that this
        /// method only adds to, so whatever they hold on entry becomes part of the sums.
        /// </summary>
        private void daycheck()
        {
            
            #region variable assignment
            // A name counts as present when its text is not exactly empty, so a box holding only
            // spaces counts as a name.
            string careTakerName = nonParentCareTaker.Text;
            string motherName = mother.Text;
            string fatherName = father.Text;

            
            // Each mark is either empty or "X", and each is written unchanged into both the Mt and
            // Mc panels below.
            string momprop = "";
            string caretakerprop = "";
            string fatherprop = "";
            string motherarp = "";
            string fatherarp = "";
            string motherSplit = "";
            string fatherSplit = "";

            // Slot i of mom, dad and care holds the same child's days with that person, ten slots
            // in all, and the loops below index all three with one counter.
            string[] mom = new string[10] { step9Mtdm1.Text, step9Mtdm2.Text, step9Mtdm3.Text, step9Mtdm4.Text, step9Mtdm5.Text, step9Mtdm6.Text, step9Mtdm7.Text, step9Mtdm8.Text, step9Mtdm9.Text, step9Mtdm10.Text };
            string[] dad = new string[10] {step9Mtdf1.Text, step9Mtdf2.Text, step9Mtdf3.Text,step9Mtdf4.Text, step9Mtdf5.Text, step9Mtdf6.Text, step9Mtdf7.Text, step9Mtdf8.Text, step9Mtdf9.Text, step9Mtdf10.Text}; 
            string[] care = new string[10] {step9Mtdct1.Text, step9Mtdct2.Text, step9Mtdct3.Text,step9Mtdct4.Text, step9Mtdct5.Text, step9Mtdct6.Text,step9Mtdct7.Text, step9Mtdct8.Text,step9Mtdct9.Text, step9Mtdct10.Text};
            #endregion

            #region Parenting Days
            // With a caretaker named, the caretaker gets the Prp mark, each named parent gets an
            // Arp mark, and the Split and parent Prp marks stay empty.
            if (careTakerName != "")
            {
                caretakerprop = "X";
                if (motherName != "") { motherarp = "X"; }
                if (fatherName != "") { fatherarp = "X"; }
                for (int cw = 0; cw < care.Length; cw++)
                {
                    // totalchild counts only the slots with caretaker days, and the parent checks
                    // below do not depend on it, so a parent entry is counted even beside a blank
                    // caretaker entry.
                    if (care[cw] != "") { totalchild++; }
                    if (mom[cw] != "")
                    {
                        momchild++;
                        // Days are compared as text, so only the exact string 182.5 counts as
                        // equal time and 182.50 is summed as ordinary days. When both parents
                        // enter 182.5 for a child, neither adds the days and each only raises its
                        // equal counter. When just one parent does, that parent adds 182.5 and
                        // still raises the counter.
                        if (mom[cw] != "182.5") { momdays = Convert.ToDecimal(mom[cw]) + momdays; }
                        else if (mom[cw] == "182.5" && dad[cw] != "182.5") { momdays = Convert.ToDecimal(mom[cw]) + momdays; momequal++; }
                        else { momequal++; }
                    }
                    // The father's entry in the same slot follows the same rules as the mother's.
                    if (dad[cw] != "")
                    {
                        dadchild++;
                        if (dad[cw] != "182.5") { daddays = Convert.ToDecimal(dad[cw]) + daddays; }
                        else if (dad[cw] == "182.5" && mom[cw] != "182.5") { daddays = Convert.ToDecimal(dad[cw]) + daddays; dadequal++; }
                        else { dadequal++; }
                    }
                }
            }
            else
            {
                // Without a caretaker, each child is credited to the parent with fewer days, and
                // only that parent's days are added. A tie goes to the mother, since only a
                // strictly larger mother entry moves the child to the father. A blank entry beside
                // the other parent's days counts as 0 days, as it does in step 2's check.
                for (int dh = 0; dh < mom.Length; dh++)
                {
                    if (mom[dh] == "" && dad[dh] != "") { mom[dh] = "0"; }
                    if (dad[dh] == "" && mom[dh] != "") { dad[dh] = "0"; }
                    if (mom[dh] != "" && mom[dh] != "182.5")
                    {
                        if (dad[dh] != "")
                        {
                            if (Convert.ToDecimal(mom[dh]) > Convert.ToDecimal(dad[dh]))
                            {
                                dadchild++;
                                daddays += Convert.ToDecimal(dad[dh]);
                            }
                            else
                            {
                                momchild++;
                                momdays += Convert.ToDecimal(mom[dh]);
                            }
                        }
                    }
                }
                for (int dm = 0; dm < mom.Length; dm++)
                {
                    // Equal-time children skipped by the loop above are assigned here, after the
                    // other counts are known. A 182.5 child goes to the father with dadequal
                    // raised, unless the mother already has children and the father has none. For
                    // example, momchild 2 and dadchild 0 give the child to the mother, while
                    // momchild 0 gives it to the father. Only the mother's entry is tested, so a
                    // father 182.5 beside a blank mother entry was already counted above as a
                    // 0-day mother child.
                    if (mom[dm] == "182.5")
                    {
                        if (momchild == 0 || momchild != 0 && dadchild != 0) { dadchild++; dadequal++; }
                        else { momchild++; momequal++; }
                    }
                }
            }

            // Marks for the parents are chosen only when no caretaker is named.
            if (careTakerName == "")
            {
                // When both parents have children, both get a Split mark.
                if (momchild > 0 && dadchild > 0)
                {
                    if (dadchild > 0) { motherSplit = "X"; fatherSplit = "X"; }
                    else { fatherprop = "X"; motherarp = "X"; }
                }
                else
                {
                    // Otherwise the parent with fewer children gets Prp and the other gets Arp,
                    // and a tie, including zero each, gives the father Prp and the mother Arp. For
                    // example, momchild 0 and dadchild 3 mark the mother Prp and the father Arp.
                    if (momchild < dadchild) { momprop = "X"; fatherarp = "X"; }
                    else { fatherprop = "X"; motherarp = "X"; }
                }
            }

            // The no-caretaker branch counted equal-time children without summing their days, so
            // 182.5 days per such child are added here. With a mother Prp or Split mark, the
            // father gets 182.5 for each of his equal children, and with a father Prp mark the
            // mother gets hers. For example, a Split with dadequal 2 adds 365 to daddays. The
            // caretaker branch sets none of these marks, so its sums are left alone.
            if ((momprop == "X" || motherSplit == "X") && (dadequal != 0 || momequal != 0)) { daddays += 182.5M * dadequal; }
            if (fatherprop == "X" && (dadequal != 0 || momequal != 0)) { momdays += 182.5M * momequal; }

            // Both panels receive identical marks.
            step9MtMotherPrp.Text = momprop;
            step9MtCareTakerPrp.Text = caretakerprop;
            step9MtFatherPrp.Text = fatherprop;
            step9MtMotherArp.Text = motherarp;
            step9MtFatherArp.Text = fatherarp;
            step9MtMotherSplit.Text = motherSplit;
            step9MtFatherSplit.Text = fatherSplit;
            step9McMotherPrp.Text = momprop;
            step9McCareTakerPrp.Text = caretakerprop;
            step9McFatherPrp.Text = fatherprop;
            step9McMotherArp.Text = motherarp;
            step9McFatherArp.Text = fatherarp;
            step9McMotherSplit.Text = motherSplit;
            step9McFatherSplit.Text = fatherSplit;
            // The raw day totals are staged in the average boxes and read back below, so these
            // writes must come before the averaging.
            step9MtMotherAvgDays.Text = momdays.ToString();
            step9MtFatherAvgDays.Text = daddays.ToString();

            // Equal time is detected from the step 2 entries, not from the step 9 slots used
            // above. Any one of the thirty mother, father or Ch fields holding exactly 182.5 is
            // enough.
            bool equalTime = step2M1.Text == "182.5" || step2M2.Text == "182.5" || step2M3.Text == "182.5" || step2M4.Text == "182.5" || step2M5.Text == "182.5" ||
                             step2M6.Text == "182.5" || step2M7.Text == "182.5" || step2M8.Text == "182.5" || step2M9.Text == "182.5" || step2M10.Text == "182.5" ||
                             step2F1.Text == "182.5" || step2F2.Text == "182.5" || step2F3.Text == "182.5" || step2F4.Text == "182.5" || step2F5.Text == "182.5" ||
                             step2F6.Text == "182.5" || step2F7.Text == "182.5" || step2F8.Text == "182.5" || step2F9.Text == "182.5" || step2F10.Text == "182.5" ||
                             step2Ch1.Text == "182.5" || step2Ch2.Text == "182.5" || step2Ch3.Text == "182.5" || step2Ch4.Text == "182.5" || step2Ch5.Text == "182.5" ||
                             step2Ch6.Text == "182.5" || step2Ch7.Text == "182.5" || step2Ch8.Text == "182.5" || step2Ch9.Text == "182.5" || step2Ch10.Text == "182.5";

            // A zero total skips the division and leaves the staged 0 in the box.
            if (momdays != 0)
            {
                // The average is whole days, rounded half away from zero. When equal time is
                // present and the average rounds to 183, one decimal is kept so 182.5 is not
                // shown as 183. For example, 365 / 2 = 182.5 gives 183 at first, then 182.5.
                decimal momavg = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text) / momchild, 0, MidpointRounding.AwayFromZero);
                if (equalTime && momavg == 183)
                {
                    momavg = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text) / momchild, 1, MidpointRounding.AwayFromZero);
                }
                step9MtMotherAvgDays.Text = momavg.ToString();
            }
            if (daddays != 0)
            {
                // Same rule as the mother's average, dividing the father's total by dadchild.
                decimal dadavg = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text) / dadchild, 0, MidpointRounding.AwayFromZero);
                if (equalTime && dadavg == 183)
                {
                    dadavg = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text) / dadchild, 1, MidpointRounding.AwayFromZero);
                }
                step9MtFatherAvgDays.Text = dadavg.ToString();
            }
            #endregion

            #region Income Variables
            // Each amount is rounded to two places with Math.Round's default banker's rounding
            // before subtracting, so 1000.005 becomes 1000.00 and 1000.015 becomes 1000.02. An
            // income of 1000.00 less a SelfTax of 50.00 shows 950.00.
            step9McGrossIncomeMother.Text = (Math.Round(Convert.ToDecimal(motherIncome.Text), 2) - Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2)).ToString("0.00");
            step9McGrossIncomeFather.Text = (Math.Round(Convert.ToDecimal(fatherIncome.Text), 2) - Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2)).ToString("0.00");
            // The same net incomes are kept as decimals for the table lookups and the
            // negative-income checks below. The display boxes are not read back.
            decimal momCalcIncome = Math.Round(Convert.ToDecimal(motherIncome.Text), 2) - Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2);
            decimal fatherCalcIncome = Math.Round(Convert.ToDecimal(fatherIncome.Text), 2) - Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2);
            #endregion

            #region Child In Home Variables
            DataTable qualSchedule;
            // Step 4 entries feed the in-home credits and step 5 entries feed the not-in-home
            // credits, ten slots per parent. Only the count of non-blank slots is used.
            String[] chmCol = {step4ChM1.Text,step4ChM2.Text,step4ChM3.Text,step4ChM4.Text,step4ChM5.Text,step4ChM6.Text,
                           step4ChM7.Text,step4ChM8.Text,step4ChM9.Text,step4ChM10.Text};
            string[] qchmCol = {step5ChM1.Text,step5ChM2.Text,step5ChM3.Text,step5ChM4.Text,step5ChM5.Text,step5ChM6.Text,
                           step5ChM7.Text,step5ChM8.Text,step5ChM9.Text,step5ChM10.Text};
            string[] chfCol = {step4ChF1.Text,step4ChF2.Text,step4ChF3.Text,step4ChF4.Text,step4ChF5.Text,step4ChF6.Text,
                           step4ChF7.Text,step4ChF8.Text,step4ChF9.Text,step4ChF10.Text};
            string[] qchfCol = {step5ChF1.Text,step5ChF2.Text,step5ChF3.Text,step5ChF4.Text,step5ChF5.Text,step5ChF6.Text,
                           step5ChF7.Text,step5ChF8.Text,step5ChF9.Text,step5ChF10.Text};
            #endregion

            #region Child Care Variables From Step5
            int mihchild = 0;
            int fihchild = 0;
            int mnihchild = 0;
            int fnihchild = 0;
            #endregion

            // A slot counts when its text is not exactly empty, so blanks between filled slots do
            // not stop the count.
            for (int y = 0; y < chmCol.Length; y++) { if (chmCol[y] != "") { mihchild += 1; } }
            for (int y = 0; y < qchmCol.Length; y++) { if (qchmCol[y] != "") { mnihchild += 1; } }
            for (int y = 0; y < chfCol.Length; y++) { if (chfCol[y] != "") { fihchild += 1; } }
            for (int y = 0; y < qchfCol.Length; y++) { if (qchfCol[y] != "") { fnihchild += 1; } }

            // The working copies keep the true counts for display. mihchild still shows in the "#
            // n" box while imihch is capped at 5 for the table column. The father's in-home count
            // has no copy and is capped in place.
            int imihch = mihchild;
            int nmihch = mnihchild;
            int nmfihch = fnihchild;
            // Documented support paid, rounded to two places; a blank box throws here, before any
            // credit is computed.
            decimal mspend = Math.Round(Convert.ToDecimal(step5Mdms.Text), 2);
            decimal fspend = Math.Round(Convert.ToDecimal(step5Fdms.Text), 2);

            // The step 4 and step 5 child and DM/DF entries are copied slot for slot into the step
            // 9 IHC, IHDB, NIHC and NIHDB boxes. Nothing below reads them back.
            step9IHC1Mom.Text = step4ChM1.Text;
            step9IHC2Mom.Text = step4ChM2.Text;
            step9IHC3Mom.Text = step4ChM3.Text;
            step9IHC4Mom.Text = step4ChM4.Text;
            step9IHC5Mom.Text = step4ChM5.Text;
            step9IHC6Mom.Text = step4ChM6.Text;
            step9IHC7Mom.Text = step4ChM7.Text;
            step9IHC8Mom.Text = step4ChM8.Text;
            step9IHC9Mom.Text = step4ChM9.Text;
            step9IHC10Mom.Text = step4ChM10.Text;

            step9IHDB1Mom.Text = step4DM1.Text;
            step9IHDB2Mom.Text = step4DM2.Text;
            step9IHDB3Mom.Text = step4DM3.Text;
            step9IHDB4Mom.Text = step4DM4.Text;
            step9IHDB5Mom.Text = step4DM5.Text;
            step9IHDB6Mom.Text = step4DM6.Text;
            step9IHDB7Mom.Text = step4DM7.Text;
            step9IHDB8Mom.Text = step4DM8.Text;
            step9IHDB9Mom.Text = step4DM9.Text;
            step9IHDB10Mom.Text = step4DM10.Text;

            step9NIHC1Mom.Text = step5ChM1.Text;
            step9NIHC2Mom.Text = step5ChM2.Text;
            step9NIHC3Mom.Text = step5ChM3.Text;
            step9NIHC4Mom.Text = step5ChM4.Text;
            step9NIHC5Mom.Text = step5ChM5.Text;
            step9NIHC6Mom.Text = step5ChM6.Text;
            step9NIHC7Mom.Text = step5ChM7.Text;
            step9NIHC8Mom.Text = step5ChM8.Text;
            step9NIHC9Mom.Text = step5ChM9.Text;
            step9NIHC10Mom.Text = step5ChM10.Text;

            step9NIHDB1Mom.Text = step5DM1.Text;
            step9NIHDB2Mom.Text = step5DM2.Text;
            step9NIHDB3Mom.Text = step5DM3.Text;
            step9NIHDB4Mom.Text = step5DM4.Text;
            step9NIHDB5Mom.Text = step5DM5.Text;
            step9NIHDB6Mom.Text = step5DM6.Text;
            step9NIHDB7Mom.Text = step5DM7.Text;
            step9NIHDB8Mom.Text = step5DM8.Text;
            step9NIHDB9Mom.Text = step5DM9.Text;
            step9NIHDB10Mom.Text = step5DM10.Text;

            step9IHC1Dad.Text = step4ChF1.Text;
            step9IHC2Dad.Text = step4ChF2.Text;
            step9IHC3Dad.Text = step4ChF3.Text;
            step9IHC4Dad.Text = step4ChF4.Text;
            step9IHC5Dad.Text = step4ChF5.Text;
            step9IHC6Dad.Text = step4ChF6.Text;
            step9IHC7Dad.Text = step4ChF7.Text;
            step9IHC8Dad.Text = step4ChF8.Text;
            step9IHC9Dad.Text = step4ChF9.Text;
            step9IHC10Dad.Text = step4ChF10.Text;

            step9IHDB1Dad.Text = step4DF1.Text;
            step9IHDB2Dad.Text = step4DF2.Text;
            step9IHDB3Dad.Text = step4DF3.Text;
            step9IHDB4Dad.Text = step4DF4.Text;
            step9IHDB5Dad.Text = step4DF5.Text;
            step9IHDB6Dad.Text = step4DF6.Text;
            step9IHDB7Dad.Text = step4DF7.Text;
            step9IHDB8Dad.Text = step4DF8.Text;
            step9IHDB9Dad.Text = step4DF9.Text;
            step9IHDB10Dad.Text = step4DF10.Text;

            step9NIHC1Dad.Text = step5ChF1.Text;
            step9NIHC2Dad.Text = step5ChF2.Text;
            step9NIHC3Dad.Text = step5ChF3.Text;
            step9NIHC4Dad.Text = step5ChF4.Text;
            step9NIHC5Dad.Text = step5ChF5.Text;
            step9NIHC6Dad.Text = step5ChF6.Text;
            step9NIHC7Dad.Text = step5ChF7.Text;
            step9NIHC8Dad.Text = step5ChF8.Text;
            step9NIHC9Dad.Text = step5ChF9.Text;
            step9NIHC10Dad.Text = step5ChF10.Text;

            step9NIHDB1Dad.Text = step5DF1.Text;
            step9NIHDB2Dad.Text = step5DF2.Text;
            step9NIHDB3Dad.Text = step5DF3.Text;
            step9NIHDB4Dad.Text = step5DF4.Text;
            step9NIHDB5Dad.Text = step5DF5.Text;
            step9NIHDB6Dad.Text = step5DF6.Text;
            step9NIHDB7Dad.Text = step5DF7.Text;
            step9NIHDB8Dad.Text = step5DF8.Text;
            step9NIHDB9Dad.Text = step5DF9.Text;
            step9NIHDB10Dad.Text = step5DF10.Text;

            // The lookups below read column 0 as income bands, scanning upward, and column n as
            // the amount for n children, with n from 1 to 5.
            qualSchedule = Schedule();

            // Mother in-home credit. The result is chosen in three layers, each overriding the one
            // before: the table amount, then hiincome() when the net income is above maxIncome,
            // then credcap() when it returns non-zero. Each layer writes the unadjusted amount and
            // 75 percent of it.
            if (mihchild > 0)
            {
                // rowval and tempval are class fields shared by all four lookups, so each block
                // resets them before scanning.
                rowval = 0;
                tempval = 0;
                findval = momCalcIncome;
                step9McInHomeQualChildMother.Text = "# " + mihchild.ToString();
                // Six or more children use the five-child column, and the Plus label notes this.
                if (imihch > 5) { imihch = 5; step9McInHomePlus.Text = "5+ Children"; }
                if (findval != 0)
                {
                    // findit marks the parent (A for the mother, B for the father) and amttemp
                    // marks the credit kind; both are set in shared fields before hiincome() and
                    // credcap() run. An income of exactly zero skips the whole lookup, so only the
                    // later layers can write these boxes.
                    findit = "A"; amttemp = "IH";
                    // The scan walks up the income bands until it reaches the first band at or
                    // above the income or the maximum band. Backing up one row then picks that
                    // band. For example, bands 100, 200, 300 with an income of 150 stop after
                    // reading 200, and the row holding 200 is used. A negative income never enters
                    // the scan and stays on the first row.
                    while (tempval != maxIncome && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(qualSchedule.Rows[rowval][0]);
                        rowval += 1;
                    }
                    if (rowval > 0) { rowval -= 1; }
                    holdit = Convert.ToDecimal(qualSchedule.Rows[rowval][imihch]);

                    tempfind = imihch;

                    // The table amount is shown before any adjustment.
                    step9MctcsoMother.Text = holdit.ToString("0.00");

                    // A negative net income keeps the table amount on display but turns the credit
                    // into 0.
                    if (momCalcIncome < 0) { holdit = 0; }
                    // The credit is 75 percent of the table amount, so 400.00 gives 300.00.
                    holdit = holdit * 0.75M;

                    step9McadjtcsoMother.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditMother.Text = Math.Round(holdit, 2).ToString();


                }
                // Above maxIncome, hiincome() replaces the table result, again at 75 percent. The
                // table scan above still runs first, and its writes are overwritten.
                if (momCalcIncome > maxIncome)
                {
                    decimal a = hiincome();

                    step9MctcsoMother.Text = Math.Round(a, 2).ToString("0.00");
                    decimal temp = a * 0.75M;

                    step9McadjtcsoMother.Text = Math.Round(temp, 2).ToString();
                    step9MtInHomeCreditMother.Text = Math.Round(temp, 2).ToString();
                }
                // credcap() returns a double. Any non-zero value replaces both earlier results and
                // is converted to decimal before taking 75 percent, while a zero result keeps
                // them.
                double capTest = credcap();
                if (capTest != 0)
                {
                    holdit = Convert.ToDecimal(capTest);
                    step9MctcsoMother.Text = Math.Round(holdit, 2).ToString("0.00");
                    holdit = holdit * 0.75M;
                    step9McadjtcsoMother.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditMother.Text = Math.Round(holdit, 2).ToString();
                }
            }
            else { step9McInHomeQualChildMother.Text = "0"; step9MctcsoMother.Text = "0.00"; step9McadjtcsoMother.Text = "0.00"; step9MtInHomeCreditMother.Text = "0.00"; }

            // Father in-home credit, following the mother's steps with findit B. fihchild is
            // capped to 5 in place after its count is shown.
            if (fihchild > 0)
            {
                rowval = 0;
                tempval = 0;
                findval = fatherCalcIncome;
                step9McInHomeQualChildFather.Text = "# " + fihchild.ToString();
                if (fihchild > 5) { fihchild = 5; step9McInHomePlus.Text = "5+ Children"; }
                if (findval != 0)
                {
                    findit = "B"; amttemp = "IH";
                    while (tempval != maxIncome && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(qualSchedule.Rows[rowval][0]);
                        rowval += 1;
                    }
                    if (rowval > 0) { rowval -= 1; }

                    holdit = Convert.ToDecimal(qualSchedule.Rows[rowval][fihchild]);

                    tempfind = fihchild;

                    step9MctcsoFather.Text = Math.Round(holdit, 2).ToString("0.00");

                    if (fatherCalcIncome < 0) { holdit = 0; }
                    holdit = holdit * 0.75M;

                    step9McadjtcsoFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();
                }
                if (fatherCalcIncome > maxIncome)
                {
                    decimal b = hiincome();

                    step9MctcsoFather.Text = Math.Round(b, 2).ToString("0.00");
                    decimal temp = b * 0.75M;

                    step9McadjtcsoFather.Text = Math.Round(temp, 2).ToString();
                    step9MtInHomeCreditFather.Text = Math.Round(temp, 2).ToString();
                }
                double capTest = credcap();

                if (capTest != 0)
                {
                    holdit = Convert.ToDecimal(capTest);
                    step9MctcsoFather.Text = Math.Round(holdit, 2).ToString("0.00");
                    holdit = holdit * 0.75M;
                    step9McadjtcsoFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();
                }
            }
            else { step9McInHomeQualChildFather.Text = "0"; step9MctcsoFather.Text = "0.00"; step9McadjtcsoFather.Text = "0.00"; step9MtInHomeCreditFather.Text = "0.00"; }

            // Mother not-in-home credit, using the same three layers as the in-home credit but
            // with the step 5 count and amttemp NIH. The allowable and Mt boxes also get the 75
            // percent figure, which is capped at the support paid further down.
            if (nmihch > 0)
            {

                rowval = 0;
                tempval = 0;
                findval = momCalcIncome;
                step9McNotInHomeQualChildMother.Text = "# " + nmihch.ToString();
                if (nmihch > 5) { step9McNotInHomePlus.Text = "5+ Children"; nmihch = 5; }
                // The documented support is shown whenever the mother has a not-in-home child,
                // whatever her income.
                step9McdocMother.Text = mspend.ToString("0.00");
                if (findval != 0)
                {
                    findit = "A"; amttemp = "NIH";
                    while (tempval != maxIncome && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(qualSchedule.Rows[rowval][0]);
                        rowval += 1;
                    }
                    if (rowval > 0) { rowval -= 1; }
                    holdit = Convert.ToDecimal(qualSchedule.Rows[rowval][nmihch]);

                    tempfind = nmihch;

                    step9McNIHMother.Text = Math.Round(holdit, 2).ToString("0.00");

                    if (momCalcIncome < 0) { holdit = 0; }
                    holdit = holdit * 0.75M;

                    step9McAdjNIHMother.Text = Math.Round(holdit, 2).ToString();
                    step9McNihAllowableCreditMother.Text = Math.Round(holdit, 2).ToString("0.00");
                    step9MtNotInHomeCreditMother.Text = Math.Round(holdit, 2).ToString("0.00");

                }
                if (momCalcIncome > maxIncome)
                {
                    decimal a = hiincome();

                    step9McNIHMother.Text = Math.Round(a, 2).ToString("0.00");
                    decimal temp = a * 0.75M;

                    step9McAdjNIHMother.Text = Math.Round(temp, 2).ToString();
                    step9McNihAllowableCreditMother.Text = Math.Round(temp, 2).ToString("0.00");
                    step9MtNotInHomeCreditMother.Text = Math.Round(temp, 2).ToString("0.00");
                }
                double capTest = credcap();
                if (capTest != 0)
                {
                    // capTest stays a double for the display rounding and is cast to decimal only
                    // for the 75 percent.
                    step9McNIHMother.Text = Math.Round(capTest, 2).ToString("0.00");
                    decimal temp = (decimal)capTest * 0.75M;

                    step9McAdjNIHMother.Text = Math.Round(temp, 2).ToString();
                    step9McNihAllowableCreditMother.Text = Math.Round(temp, 2).ToString("0.00");
                    step9MtNotInHomeCreditMother.Text = Math.Round(temp, 2).ToString("0.00");

                }
            }
            else
            {
                step9McNotInHomeQualChildMother.Text = "0";
                step9McdocMother.Text = "0.00";
                step9McNIHMother.Text = "0.00";
                step9McAdjNIHMother.Text = "0.00";
                step9McNihAllowableCreditMother.Text = "0.00";
                step9MtNotInHomeCreditMother.Text = "0.00";
            }
            // Father not-in-home credit, as for the mother with findit B. Its credit boxes are
            // written without a fixed format and are rounded again below.
            if (nmfihch > 0)
            {

                rowval = 0;
                tempval = 0;
                findval = fatherCalcIncome;
                step9McNotInHomeQualChildFather.Text = "# " + nmfihch.ToString();
                if (nmfihch > 5) { step9McNotInHomePlus.Text = "5+ Children"; nmfihch = 5; }
                step9McdocFather.Text = fspend.ToString("0.00");
                if (findval != 0)
                {
                    findit = "B"; amttemp = "NIH";
                    while (tempval != maxIncome && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(qualSchedule.Rows[rowval][0]);
                        rowval += 1;
                    }
                    if (rowval > 0) { rowval -= 1; }
                    holdit = Convert.ToDecimal(qualSchedule.Rows[rowval][nmfihch]);
                    tempfind = nmfihch;

                    step9McNIHFather.Text = Math.Round(holdit, 2).ToString("0.00");

                    if (fatherCalcIncome < 0) { holdit = 0; }
                    holdit = holdit * 0.75M;

                    step9McAdjNIHFather.Text = Math.Round(holdit, 2).ToString();
                    step9McNihAllowableCreditFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtNotInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();

                }
                if (fatherCalcIncome > maxIncome)
                {
                    decimal b = hiincome();

                    step9McNIHFather.Text = Math.Round(b, 2).ToString("0.00");
                    decimal temp = b * 0.75M;

                    step9McAdjNIHFather.Text = Math.Round(temp, 2).ToString();
                    step9McNihAllowableCreditFather.Text = Math.Round(temp, 2).ToString();
                    step9MtNotInHomeCreditFather.Text = Math.Round(temp, 2).ToString();
                }
                double capTest = credcap();
                if (capTest != 0)
                {
                    holdit = (decimal)capTest;
                    step9McNIHFather.Text = Math.Round(holdit, 2).ToString("0.00");
                    holdit = holdit * 0.75M;

                    step9McAdjNIHFather.Text = Math.Round(holdit, 2).ToString();
                    step9McNihAllowableCreditFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtNotInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();

                }
            }
            else
            {
                step9McNotInHomeQualChildFather.Text = "0";
                step9McdocFather.Text = "0.00";
                step9McNIHFather.Text = "0.00";
                step9McAdjNIHFather.Text = "0.00";
                step9McNihAllowableCreditFather.Text = "0.00";
                step9MtNotInHomeCreditFather.Text = "0.00";
            }

            // The credit boxes are read back as text, so every path above ends in a two-place
            // figure. A blank box becomes 0.00, while any other non-numeric text throws.
            step9MtNotInHomeCreditMother.Text = step9MtNotInHomeCreditMother.Text.Trim() != "" ? Math.Round(Convert.ToDecimal(step9MtNotInHomeCreditMother.Text), 2).ToString() : "0.00";

            step9MtNotInHomeCreditMother.Text = Math.Round(Convert.ToDecimal(step9MtNotInHomeCreditMother.Text), 2).ToString("0.00");

            step9McNihAllowableCreditMother.Text = step9McNihAllowableCreditMother.Text.Trim() != "" ? Math.Round(Convert.ToDecimal(step9McNihAllowableCreditMother.Text), 2).ToString() : "0.00";
            step9McNihAllowableCreditMother.Text = Math.Round(Convert.ToDecimal(step9McNihAllowableCreditMother.Text), 2).ToString("0.00");
            // The step 5 support box is rewritten with its rounded value, so the box and the
            // comparison below use the same figure.
            step5Mdms.Text = Math.Round(Convert.ToDecimal(step5Mdms.Text), 2).ToString();
            decimal allowanceMother;
            if (step9MtNotInHomeCreditMother.Text != "")
            { allowanceMother = Convert.ToDecimal(step9MtNotInHomeCreditMother.Text); }
            else { allowanceMother = 0m; }
            // The paid amount is read back from the rounded step 5 text.
            decimal paidSupportMother = Convert.ToDecimal(step5Mdms.Text);
            //set and round the value of NIH Credit for Father for calculations
            step9MtNotInHomeCreditFather.Text = Math.Round(Convert.ToDecimal(step9MtNotInHomeCreditFather.Text), 2).ToString();
            step9McNihAllowableCreditMother.Text = Math.Round(Convert.ToDecimal(step9McNihAllowableCreditMother.Text), 2).ToString("0.00");
            step5Fdms.Text = Math.Round(Convert.ToDecimal(step5Fdms.Text), 2).ToString();
            decimal allowanceFather = Convert.ToDecimal(step9MtNotInHomeCreditFather.Text);
            decimal paidSupportFather = Convert.ToDecimal(step5Fdms.Text);

            // The not-in-home credit is capped at the documented support actually paid. When the
            // allowance is equal or larger, the paid amount is used. For example, an allowance of
            // 300.00 with 250.00 paid gives 250.00.
            if (allowanceMother >= paidSupportMother)
            {
                // The rounded paid amount replaces both the allowable and Mt credit boxes. When
                // the allowance is smaller, the 75 percent figure stays.
                tempval = Math.Round(paidSupportMother, 2);
                step9McNihAllowableCreditMother.Text = tempval.ToString("0.00");
                step9MtNotInHomeCreditMother.Text = tempval.ToString("0.00");

            }
            // The same cap applies to the father, independently of the mother's.
            if (allowanceFather >= paidSupportFather)
            {

                tempval = Math.Round(paidSupportFather, 2);

                step9McNihAllowableCreditFather.Text = tempval.ToString("0.00");
                step9MtNotInHomeCreditFather.Text = tempval.ToString("0.00");

            }



            // Runs after all credits are written, since ptacalc reads these fields.
            ptacalc();



        }
    }
}
