/*
 * Checks the entries on the first four steps of a tabbed WPF form, locks or unlocks later tabs
 * through their Focusable property, and shows help text in each step's help box. Each step's
 * validation handler first writes a fixed placeholder sentence into its help box. Each failing
 * check then overwrites that sentence, and later tabs unlock only if the placeholder is still
 * there at the end. Mouse-over handlers rerun earlier validation so later tabs follow the current
 * input. Click handlers on underlined phrases put explanatory text into the same help boxes. The
 * sum helper adds three day counts for the 365-day check.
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

		//Declaring variables that may/will be overwritten
		public Decimal holdit { get; set; }
		/// <summary>
		/// Each auto-property here starts at its type's default (0 for int and Decimal, null for
		/// String, false for bool) until something assigns it.
		/// </summary>
		public int rowval { get; set; }
		public Decimal tempval { get; set; }
		public Decimal findval { get; set; }
		public String findit { get; set; }
		public String amttemp { get; set; }
		public int tempfind { get; set; }
		public int totalchild { get; set; }
		public int momchild { get; set; }
		public int dadchild { get; set; }
		public Decimal momequal { get; set; }
		public Decimal dadequal { get; set; }
		public Decimal momdays { get; set; }
		public Decimal daddays { get; set; }
		public Decimal shareA { get; set; }
		public Decimal shareB { get; set; }

		/// <summary>
		/// These String flags start as null, not as an empty string, so a comparison against "" is
		/// false until one is assigned.
		/// </summary>
		public String ssrAdjMotherFlag { get; set; }
		public String ssrAdjFatherFlag { get; set; }
		public Decimal motherSSRBCSOShare { get; set; }
		public Decimal fatherSSRBCSOShare { get; set; }
		public Decimal motherPTA68 { get; set; }
		public Decimal motherAdjBCSO68 { get; set; }
		public Decimal fatherPTA68 { get; set; }
		public Decimal fatherAdjBCSO68 { get; set; }
		public Decimal motherPTA92 { get; set; }
		public Decimal motherAdjBCSO92 { get; set; }
		public Decimal fatherPTA92 { get; set; }
		public Decimal fatherAdjBCSO92 { get; set; }
		public bool bNotCalBCSOMother { get; set; }
		public bool bNotCalBCSOFather { get; set; }


		public MainWindow()
		{
			// Loads the XAML and creates the named elements (tabs, help boxes, text boxes) that
			// every handler below reads; they are null until this runs.
			InitializeComponent();
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
		}

		private void TabItem_GotFocus_1(object sender, RoutedEventArgs e)
		{

		}
        /*
        this is text that appears when the help button is clicked
        it is designed to give a pop up box of information about a specific field - in this case, nonParentCareTaker
         */
        
		
		private void NonParentCareTaker_Click(object sender, RoutedEventArgs e)
		{
			// HelpWindow1 and HelpWindow6 get identical copies of this text, so a wording change
			// has to be made in both strings to keep them matching.
			HelpWindow1.Text = "The person or entity providing care and supervision of a child.  " +
"The non-parent caretaker is the child’s Primary Residential Parent.  " +
"The caretaker may be a non-parent relative of the child who voluntarily or, " +
"pursuant to tribunal order or other legal arrangement, is providing care and supervision " +
"of the child (for example, the child’s grandparent).  A caretaker may also be a private or public agency " +
"providing custodial care and supervision for the child through voluntary placement by the child’s " +
"parent, non-parent relative, or other designated caretaker, or by court order or other legal " +
"arrangement (for example, a foster parent).";

			HelpWindow6.Text = "The person or entity providing care and supervision of a child.  " +
"The non-parent caretaker is the child’s Primary Residential Parent.  " +
"The caretaker may be a non-parent relative of the child who voluntarily or, " +
"pursuant to tribunal order or other legal arrangement, is providing care and supervision " +
"of the child (for example, the child’s grandparent).  A caretaker may also be a private or public agency " +
"providing custodial care and supervision for the child through voluntary placement by the child’s " +
"parent, non-parent relative, or other designated caretaker, or by court order or other legal " +
"arrangement (for example, a foster parent).";
		}
        /*
        this is the text on the help window that appears when help is clicked in the tcsescasenum textbox
         */

		private void TcsesCaseNum_Click(object sender, RoutedEventArgs e)
		{
			// Replaces any validation message in HelpWindow1, such as "Please enter a valid case
			// id", without changing whether Tab2 is locked.
			HelpWindow1.Text = "TCSES stands for: Tennessee Child Support Enforcement System.  TCSES is the " +
"computerized system used by Tennessee’s IV-D program to track child support information.  Private " +
"cases may not have a TCSES number and should leave this space blank.";
		}
        /*
        this is the method that prevents a user from skipping the next tab when entering the personal information
        it requires the case number to be a whole number or left blank
         */

		private void TabItem_LostFocus_1(object sender, RoutedEventArgs e)
		{
			// Int32.TryParse with default styles allows surrounding whitespace and a leading sign,
			// so " 42" and "-7" pass while "12.5", "1,000" and values above 2147483647 fail; an
			// empty box is accepted separately.
			if ((Int32.TryParse(tcsesCaseNum.Text, out _) || tcsesCaseNum.Text == "")

				)
			{		
				Tab2.Focusable = true;

				// Writing the default prompt here also clears a previous "valid case id" error
				// once the input is corrected.
				HelpWindow1.Text = "Click any underlined phrase for help with a particular item";
			}
			else
			{
				HelpWindow1.Text = "Please enter a valid case id";
				// Setting Focusable to false on Tab2 is how the step 2 tab is locked.
				Tab2.Focusable = false;
			}
		}
		private void tcsesCaseNum_LostFocus(object sender, RoutedEventArgs e)
		{
			// Unlike the tab handler above, empty text is not accepted explicitly here; whether a
			// blank case number passes depends on validateInteger alone.
			if(validateInteger(tcsesCaseNum.Text))
			{
				Tab2.Focusable = true;

				HelpWindow1.Text = "Click any underlined phrase for help with a particular item";
			}
			else
			{
				HelpWindow1.Text = "Please enter a valid case id";
				Tab2.Focusable = false;
			}
		
		}
        /*
        this is a manual lock written for stepping back within the tab setups, as the focusable property is how these pages are locked and unlocked
         */

		private void TabControl_LostFocus_1(object sender, RoutedEventArgs e)
		{
			// Locks Tab2 each time this runs; it is unlocked again by step2MouseOver or by a
			// passing case-number check.
			Tab2.Focusable = false;
			
		}

        /*
        this is the validation step for the second tab when a user leaves step 2
        the method checks paired field values, and informs a user of any errors while disabling the rest of the tabs
         */

		private void Step2LostFocus(object sender, RoutedEventArgs e)
		{

			// This placeholder is the "no errors" marker; the final if compares against it
			// character for character, so both strings must change together.
			HelpWindow2.Text = "Text will appear here to assist you";

			/*validation: there must be at least one child listed*/
			if (step2Ch1.Text == "")
			{
				// Each check only assigns the message and never stops early, so when several
				// checks fail the last failing one is shown; for example a missing first child
				// plus days not adding to 365 shows the 365 message.
				HelpWindow2.Text = "There must be at least one child listed for this order...";
			}

			/*validation: if there is a child - dates must be listed, and vice-versa*/
			if ((step2Ch1.Text != "" && step2D1.Text == "") || (step2Ch2.Text != "" && step2D2.Text == "")
			|| (step2Ch3.Text != "" && step2D3.Text == "") || (step2Ch4.Text != "" && step2D4.Text == "")
			|| (step2Ch5.Text != "" && step2D5.Text == "") || (step2Ch6.Text != "" && step2D6.Text == "")
			|| (step2Ch7.Text != "" && step2D7.Text == "") || (step2Ch8.Text != "" && step2D8.Text == "")
			|| (step2Ch9.Text != "" && step2D9.Text == "") || (step2Ch10.Text != "" && step2D10.Text == ""))
			{
				// Runs when any of the ten rows has a child name but an empty birthdate box.
				HelpWindow2.Text = "Please list a birthdate for each child listed...";
			}
			if ((step2Ch1.Text == "" && step2D1.Text != "") || (step2Ch2.Text == "" && step2D2.Text != "")
			|| (step2Ch3.Text == "" && step2D3.Text != "") || (step2Ch4.Text == "" && step2D4.Text != "")
			|| (step2Ch5.Text == "" && step2D5.Text != "") || (step2Ch6.Text == "" && step2D6.Text != "")
			|| (step2Ch7.Text == "" && step2D7.Text != "") || (step2Ch8.Text == "" && step2D8.Text != "")
			|| (step2Ch9.Text == "" && step2D9.Text != "") || (step2Ch10.Text == "" && step2D10.Text != ""))
			{
				// The reverse pairing: a birthdate with no name in the same row.
				HelpWindow2.Text = "Please list a child's name for each birthdate listed...";
			}

			/*validation: whole number of days*/
			if (!validateInteger(step2M1.Text) && step2M1.Text != "182.5" && step2M1.Text != ""
			|| !validateInteger(step2M2.Text) && step2M2.Text != "182.5" && step2M2.Text != ""
			|| !validateInteger(step2M3.Text) && step2M3.Text != "182.5" && step2M3.Text != ""
			|| !validateInteger(step2M4.Text) && step2M4.Text != "182.5" && step2M4.Text != ""
			|| !validateInteger(step2M5.Text) && step2M5.Text != "182.5" && step2M5.Text != ""
			|| !validateInteger(step2M6.Text) && step2M6.Text != "182.5" && step2M6.Text != ""
			|| !validateInteger(step2M7.Text) && step2M7.Text != "182.5" && step2M7.Text != ""
			|| !validateInteger(step2M8.Text) && step2M8.Text != "182.5" && step2M8.Text != ""
			|| !validateInteger(step2M9.Text) && step2M9.Text != "182.5" && step2M9.Text != ""
			|| !validateInteger(step2M10.Text) && step2M10.Text != "182.5" && step2M10.Text != ""
			|| !validateInteger(step2F1.Text) && step2F1.Text != "182.5" && step2F1.Text != ""
			|| !validateInteger(step2F2.Text) && step2F2.Text != "182.5" && step2F2.Text != ""
			|| !validateInteger(step2F3.Text) && step2F3.Text != "182.5" && step2F3.Text != ""
			|| !validateInteger(step2F4.Text) && step2F4.Text != "182.5" && step2F4.Text != ""
			|| !validateInteger(step2F5.Text) && step2F5.Text != "182.5" && step2F5.Text != ""
			|| !validateInteger(step2F6.Text) && step2F6.Text != "182.5" && step2F6.Text != ""
			|| !validateInteger(step2F7.Text) && step2F7.Text != "182.5" && step2F7.Text != ""
			|| !validateInteger(step2F8.Text) && step2F8.Text != "182.5" && step2F8.Text != ""
			|| !validateInteger(step2F9.Text) && step2F9.Text != "182.5" && step2F9.Text != ""
			|| !validateInteger(step2F10.Text) && step2F10.Text != "182.5" && step2F10.Text != ""
			|| !validateInteger(step2Ct1.Text) && step2Ct1.Text != "182.5" && step2Ct1.Text != ""
			|| !validateInteger(step2Ct2.Text) && step2Ct2.Text != "182.5" && step2Ct2.Text != ""
			|| !validateInteger(step2Ct3.Text) && step2Ct3.Text != "182.5" && step2Ct3.Text != ""
			|| !validateInteger(step2Ct4.Text) && step2Ct4.Text != "182.5" && step2Ct4.Text != ""
			|| !validateInteger(step2Ct5.Text) && step2Ct5.Text != "182.5" && step2Ct5.Text != ""
			|| !validateInteger(step2Ct6.Text) && step2Ct6.Text != "182.5" && step2Ct6.Text != ""
			|| !validateInteger(step2Ct7.Text) && step2Ct7.Text != "182.5" && step2Ct7.Text != ""
			|| !validateInteger(step2Ct8.Text) && step2Ct8.Text != "182.5" && step2Ct8.Text != ""
			|| !validateInteger(step2Ct9.Text) && step2Ct9.Text != "182.5" && step2Ct9.Text != ""
			|| !validateInteger(step2Ct10.Text) && step2Ct10.Text != "182.5" && step2Ct10.Text != "")
			{
				// Because && binds tighter than ||, each row's three tests group together: a box
				// fails only if validateInteger rejects it, it is not empty, and it is not exactly
				// "182.5". That exact string is the one fractional value allowed, so "182.50" or "
				// 182.5" still fail unless validateInteger accepts them.
				HelpWindow2.Text = "Please only enter whole days...";
			}

			/*validation: 365 annual days*/
			if ((step2Ch1.Text != "" && sum(step2M1.Text, step2F1.Text, step2Ct1.Text) != 365)
			|| (step2Ch2.Text != "" && sum(step2M2.Text, step2F2.Text, step2Ct2.Text) != 365)
			|| (step2Ch3.Text != "" && sum(step2M3.Text, step2F3.Text, step2Ct3.Text) != 365)
			|| (step2Ch4.Text != "" && sum(step2M4.Text, step2F4.Text, step2Ct4.Text) != 365)
			|| (step2Ch5.Text != "" && sum(step2M5.Text, step2F5.Text, step2Ct5.Text) != 365)
			|| (step2Ch6.Text != "" && sum(step2M6.Text, step2F6.Text, step2Ct6.Text) != 365)
			|| (step2Ch7.Text != "" && sum(step2M7.Text, step2F7.Text, step2Ct7.Text) != 365)
			|| (step2Ch8.Text != "" && sum(step2M8.Text, step2F8.Text, step2Ct8.Text) != 365)
			|| (step2Ch9.Text != "" && sum(step2M9.Text, step2F9.Text, step2Ct9.Text) != 365)
			|| (step2Ch10.Text != "" && sum(step2M10.Text, step2F10.Text, step2Ct10.Text) != 365))
			{
				// Only rows with a child name are summed; for example mother "200", father "165",
				// caretaker "" gives 200 + 165 + 0 = 365 and passes, while "182.5", "182.5", ""
				// also gives 365.
				HelpWindow2.Text = "For each child, the days spent with each parent must add up to 365...";
			}

			/*validation: if there is a caretaker, there must be some days with a child*/
			if (nonParentCareTaker.Text != "" &&
			((step2Ch1.Text != "" && (step2Ct1.Text == "" || step2Ct1.Text == "0"))
			|| (step2Ch2.Text != "" && (step2Ct2.Text == "" || step2Ct2.Text == "0"))
			|| (step2Ch3.Text != "" && (step2Ct3.Text == "" || step2Ct3.Text == "0"))
			|| (step2Ch4.Text != "" && (step2Ct4.Text == "" || step2Ct4.Text == "0"))
			|| (step2Ch5.Text != "" && (step2Ct5.Text == "" || step2Ct5.Text == "0"))
			|| (step2Ch6.Text != "" && (step2Ct6.Text == "" || step2Ct6.Text == "0"))
			|| (step2Ch7.Text != "" && (step2Ct7.Text == "" || step2Ct7.Text == "0"))
			|| (step2Ch8.Text != "" && (step2Ct8.Text == "" || step2Ct8.Text == "0"))
			|| (step2Ch9.Text != "" && (step2Ct9.Text == "" || step2Ct9.Text == "0"))
			|| (step2Ch10.Text != "" && (step2Ct10.Text == "" || step2Ct10.Text == "0"))))
			{
				// Only applies when a caretaker name is entered; a caretaker box counts as having
				// no days only when it is empty or exactly the text "0".
				HelpWindow2.Text = "The caretaker must have at least 1 day with each child listed...";
			}

			/*validation: no parent/caretaker days counted without being listed in step 1*/
			if ((mother.Text == "" &&
			(step2M1.Text != "" || step2M2.Text != "" || step2M3.Text != "" || step2M4.Text != ""
			|| step2M5.Text != "" || step2M6.Text != "" || step2M7.Text != "" || step2M8.Text != "" || step2M9.Text != "" || step2M10.Text != ""))
			|| (father.Text == "" &&
			(step2F1.Text != "" || step2F2.Text != "" || step2F3.Text != "" || step2F4.Text != ""
			|| step2F5.Text != "" || step2F6.Text != "" || step2F7.Text != "" || step2F8.Text != "" || step2F9.Text != "" || step2F10.Text != ""))
			|| (nonParentCareTaker.Text == "" &&
			((step2Ct1.Text != "" || step2Ct2.Text != "" || step2Ct3.Text != "" || step2Ct4.Text != ""
			|| step2Ct5.Text != "" || step2Ct6.Text != "" || step2Ct7.Text != "" || step2Ct8.Text != "" || step2Ct9.Text != "")
			|| step2Ct10.Text != "")))
			{
				// Days entered in any row of a column whose person (mother, father or caretaker)
				// is blank in step 1 trigger this message.
				HelpWindow2.Text = "Please only enter days for parents/caretakers listed in Step 1...";
			}

			/*validation: no days without both names listed*/
			if ((step2Ch1.Text == "" && ((step2M1.Text != "" || step2F1.Text != "" || step2Ct1.Text != "")))
			|| (step2Ch2.Text == "" && ((step2M2.Text != "" || step2F2.Text != "" || step2Ct2.Text != "")))
			|| (step2Ch3.Text == "" && ((step2M3.Text != "" || step2F3.Text != "" || step2Ct3.Text != "")))
			|| (step2Ch4.Text == "" && ((step2M4.Text != "" || step2F4.Text != "" || step2Ct4.Text != "")))
			|| (step2Ch5.Text == "" && ((step2M5.Text != "" || step2F5.Text != "" || step2Ct5.Text != "")))
			|| (step2Ch6.Text == "" && ((step2M6.Text != "" || step2F6.Text != "" || step2Ct6.Text != "")))
			|| (step2Ch7.Text == "" && ((step2M7.Text != "" || step2F7.Text != "" || step2Ct7.Text != "")))
			|| (step2Ch8.Text == "" && ((step2M8.Text != "" || step2F8.Text != "" || step2Ct8.Text != "")))
			|| (step2Ch9.Text == "" && ((step2M9.Text != "" || step2F9.Text != "" || step2Ct9.Text != "")))
			|| (step2Ch10.Text == "" && ((step2M10.Text != "" || step2F10.Text != "" || step2Ct10.Text != ""))))
			{
				// This check looks only at the child name box in each row; the birthdate pairing
				// is covered by the earlier checks.
				HelpWindow2.Text = "Please only enter days where a child's name and birthdate are listed...";
			}

			/*enable next tab only if no errors on this tab*/
			if (HelpWindow2.Text == "Text will appear here to assist you")
			{
				// Passing unlocks every later tab from 3 through 9, including those whose own
				// steps have not been checked yet.
				Tab3.Focusable = true;
				Tab4.Focusable = true;
				Tab5.Focusable = true;
				Tab6.Focusable = true;
				Tab7.Focusable = true;
				Tab8.Focusable = true;
				Tab9.Focusable = true;

				
			}
			else
			{
				// Any error locks tabs 3 through 9, so later steps cannot be reached until step 2
				// passes again.
				Tab3.Focusable = false;
				Tab4.Focusable = false;
				Tab5.Focusable = false;
				Tab6.Focusable = false;
				Tab7.Focusable = false;
				Tab8.Focusable = false;
				Tab9.Focusable = false;
			}


		}

        /*
        this method sums a total value 
         */
		private decimal sum(string a, string b, string c)
		{
			// decimal.TryParse sets its out value to zero when parsing fails, so empty or
			// unreadable text counts as 0; for example ("120", "abc", "245") returns 365, and
			// three blanks return 0, which fails the 365 check for a named child.
			decimal a_dec, b_dec, c_dec;
			bool a_flag, b_flag, c_flag;
			a_flag = decimal.TryParse(a, out a_dec);
			b_flag = decimal.TryParse(b, out b_dec);
			c_flag = decimal.TryParse(c, out c_dec);
			// When all three parses fail, 0 is returned, the same total the three zeroed out
			// values would give.
			if (a_flag || b_flag || c_flag)
			{
				decimal sum = a_dec + b_dec + c_dec;
				return sum;
			}
			else
				return 0;
		}

        /*
        help window text
         */
		private void step2DateContent(object sender, RoutedEventArgs e)
		{
			// Help text for the day-count columns; it overwrites any validation message in
			// HelpWindow2 until step 2 is checked again.
			HelpWindow2.Text = "A day means that a child spends the majority of a twenty-four (24) " +
"hour calendar day with or under the control of a parent and that parent " +
"expends a reasonable amount of resources on the child during this time period " +
"(such as the cost of a meal or other such costs directly related to the care and " +
"supervision of the child).  Partial days of parenting time that are not consistent with this definition " +
"shall not be considered a day under these Guidelines.  A day under the control of a parent includes a " +
"day the child is not in the parent’s home, but is under the parent’s control, for example, with the parent’s " +
"permission at camp or with friends.";
		}
        
        /*
        help window text
         */

		private void Step2CareTakerContent(object sender, RoutedEventArgs e)
		{
			// A longer version of the caretaker help that adds the rule that parent and caretaker
			// days should total 365, which Step2LostFocus enforces per child.
			HelpWindow2.Text = "The person or entity providing care and supervision of a child.  " +
"The non-parent caretaker is the child’s Primary Residential Parent.  The caretaker may be a " +
"non-parent relative of the child who voluntarily or, pursuant to tribunal order or other legal " +
"arrangement, is providing care and supervision of the child (for example, the child’s grandparent).  " +
"A caretaker may also be a private or public agency providing custodial care and supervision for the child " +
"through voluntary placement by the child’s parent, non-parent relative, or other designated caretaker, or by court order or other legal " +
"arrangement (for example, a foster parent).If there are two parents present before " +
"the tribunal with a non-parent caretaker for the calculation of support " +
"obligations, the days spent with each parent plus the days spent with the non-parent caretaker should equal 365.";

		}

		private void step2MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
		{
			// Unlocks Tab2 on mouse-over without checking the case number, undoing the lock set in
			// TabControl_LostFocus_1.
			Tab2.Focusable = true;
		}

        /*
        validation for tab 3
         */

		private void step3LostFocus(object sender, RoutedEventArgs e)
		{

			// Same placeholder-as-success pattern as step 2; any check that fails replaces it, and
			// the last failing check's message is the one shown.
			HelpWindow3.Text = "Text will appear here to assist you";

			/*validation: numeric values*/
			if (!validateNumeric(motherIncome.Text) || !validateNumeric(fatherIncome.Text))
			{
				// Each pair of mother and father boxes is checked together, so the message does
				// not say which parent's value was rejected.
				HelpWindow3.Text = "Monthly incomes listed must be numeric values...also, no commas please...";
			}
			if (!validateNumeric(motherSelfTax.Text) || !validateNumeric(fatherSelfTax.Text))
			{
				HelpWindow3.Text = "Self-employment tax amounts must be numeric values...also, no commas please...";
			}
			if (!validateNumeric(motherFederalBenefit.Text) || !validateNumeric(fatherFederalBenefit.Text))
			{
				HelpWindow3.Text = "Social Security Benefit amounts must be numeric values...also, no commas please...";
			}

			/*validation: no incomes without being listed in step 1, once every amount is numeric*/
			if (HelpWindow3.Text == "Text will appear here to assist you" && ((mother.Text == "" && (Convert.ToDouble(motherIncome.Text) != 0 || Convert.ToDouble(motherSelfTax.Text) != 0 || Convert.ToDouble(motherFederalBenefit.Text) != 0))
			|| (father.Text == "" && (Convert.ToDouble(fatherIncome.Text) != 0 || Convert.ToDouble(fatherSelfTax.Text) != 0 || Convert.ToDouble(fatherFederalBenefit.Text) != 0))))
			{
				HelpWindow3.Text = "Please only enter incomes for parents/caretakers listed in Step 1...";
			}

			
			// Surrounding spaces are trimmed before the yes/no check; as the last check, its
			// message replaces any earlier one on this tab.
			if (validateYesOrNo(motherMeanTestedIncome.Text.Trim()) != true ||
				validateYesOrNo(fatherMeanTestedIncome.Text.Trim()) != true)
			{
				HelpWindow3.Text = "For Mean Tested Income, Please Enter Y for Yes, Otherwise N";
			}


			/*enable next tab only if no errors on this tab*/
			if (HelpWindow3.Text == "Text will appear here to assist you")
			{
				// Passing unlocks tabs 4 through 9; tab 3's own lock is left to the step 2 check.
				Tab4.Focusable = true;
				Tab5.Focusable = true;
				Tab6.Focusable = true;
				Tab7.Focusable = true;
				Tab8.Focusable = true;
				Tab9.Focusable = true;


			}
			else
			{
				// An error on step 3 locks tabs 4 through 9 but leaves tab 3 reachable so the
				// input can be corrected.
				Tab4.Focusable = false;
				Tab5.Focusable = false;
				Tab6.Focusable = false;
				Tab7.Focusable = false;
				Tab8.Focusable = false;
				Tab9.Focusable = false;
				
			}



		}


		private void step3GrossIncomeContent(object sender, RoutedEventArgs e)
		{
			// Help text only; the next run of step3LostFocus resets the box to the placeholder
			// before validating.
			HelpWindow3.Text = "Enter each parent’s monthly gross income in the appropriate blank.  " +
"Do not include child support payments received on behalf of other children or benefits received from means tested public assistance programs.";
		}


		private void step3SelfEmpTaxContent(object sender, RoutedEventArgs e)
		{
			HelpWindow3.Text = "Self-employment tax is the amount of federal taxes that would otherwise be " +
"paid by the parent's employer if the parent were not self-employed.  The parent " +
"gets credit against gross income for the monthly average of self-employment taxes " +
"actually paid over the prior twelve months. For self-employed parents who are actually " +
"paying self-employment tax, a deduction of FICA six and two-tenths percent (6.2%) " +
"Social Security + one and forty-five hundredths (1.45%) Medicare is deducted from a parent’s " +
"gross income earned from self employment, up to $2,697 FICA annually, and the full 1.45% " +
"Medicare tax on all self employment earnings.";
		}

	
		private void step3FederalBenefitContent(object sender, RoutedEventArgs e)
		{
			HelpWindow3.Text = "Enter in the parent's column the amount of money provided " +
		   "under Title II of the Social Security Act for the child's benefit which is drawn from that parent's account, if any.";
		}

		private void step3MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
		{
			// Step 2 validation is rerun before step 3 is used, so a step 2 error relocks tabs 3
			// to 9 first. The sender and args are not read by that handler, so this and a null
			// argument are passed. When step 2 passes, step 3 is rechecked too, so a step 3 error
			// keeps tabs 4 to 9 locked.
			Step2LostFocus(this, null);
			if (Tab3.Focusable)
			{
				step3LostFocus(this, null);
			}
		}

        /*
        text for pop up window
         */

		private void step3MeanTestedIncometContent(object sender, RoutedEventArgs e)
		{
			HelpWindow3.Text = "Means tested income is a payment available to people who " +
"can demonstrate that their income are below specified limits. For example, Supplemental Security " +
"Income (SSI) received under Title XVI of the Social Security Act";
		}

		private void step3SSRAdjustmentContent(object sender, RoutedEventArgs e)
		{
			// Blanks the help box; since step3LostFocus starts by writing the placeholder, this
			// has no effect on tab locking.
			HelpWindow3.Text = "";
		}


        /*
        more text for help pop up
         */
		private void step4QualifiedOtherChildContent(object sender, RoutedEventArgs e)
		{
			// Help text for the step 4 list of other children; like the other help handlers, it
			// replaces any validation message in HelpWindow4.
			HelpWindow4.Text = "A child is qualified for the credit available in this part if the parent is legally " +
"responsible for the child’s support, the parent is actually supporting the child, the child is not subject to a " +
"pre-existing order of support, and the child is not included in the current order under consideration.";
		}

		private void step4InHomeContent(object sender, RoutedEventArgs e)
		{
			HelpWindow4.Text = "Children residing with the parent seeking credit more than 50% of the time.";
		}

        /*
        this is the validation for page 4, similar to the validation for step 2
         */

		private void step4LostFocus(object sender, RoutedEventArgs e)
		{
			// Step 4 has two sets of ten rows, ChM/DM and ChF/DF; the step-1 check below ties the
			// ChM names to the mother field and the ChF names to the father field.
			HelpWindow4.Text = "Text will appear here to assist you";

			/*validation: if there is a child - dates must be listed, and vice-versa*/
			if ((step4ChM1.Text != "" && step4DM1.Text == "") || (step4ChM2.Text != "" && step4DM2.Text == "")
			|| (step4ChM3.Text != "" && step4DM3.Text == "") || (step4ChM4.Text != "" && step4DM4.Text == "")
			|| (step4ChM5.Text != "" && step4DM5.Text == "") || (step4ChM6.Text != "" && step4DM6.Text == "")
			|| (step4ChM7.Text != "" && step4DM7.Text == "") || (step4ChM8.Text != "" && step4DM8.Text == "")
			|| (step4ChM9.Text != "" && step4DM9.Text == "") || (step4ChM10.Text != "" && step4DM10.Text == "")
			|| (step4ChF1.Text != "" && step4DF1.Text == "") || (step4ChF2.Text != "" && step4DF2.Text == "")
			|| (step4ChF3.Text != "" && step4DF3.Text == "") || (step4ChF4.Text != "" && step4DF4.Text == "")
			|| (step4ChF5.Text != "" && step4DF5.Text == "") || (step4ChF6.Text != "" && step4DF6.Text == "")
			|| (step4ChF7.Text != "" && step4DF7.Text == "") || (step4ChF8.Text != "" && step4DF8.Text == "")
			|| (step4ChF9.Text != "" && step4DF9.Text == "") || (step4ChF10.Text != "" && step4DF10.Text == ""))
			{
				// Runs when any row in either set has a name but no birthdate.
				HelpWindow4.Text = "Please enter each birthdate for each child listed...";
			}
			if ((step4ChM1.Text == "" && step4DM1.Text != "") || (step4ChM2.Text == "" && step4DM2.Text != "")
			|| (step4ChM3.Text == "" && step4DM3.Text != "") || (step4ChM4.Text == "" && step4DM4.Text != "")
			|| (step4ChM5.Text == "" && step4DM5.Text != "") || (step4ChM6.Text == "" && step4DM6.Text != "")
			|| (step4ChM7.Text == "" && step4DM7.Text != "") || (step4ChM8.Text == "" && step4DM8.Text != "")
			|| (step4ChM9.Text == "" && step4DM9.Text != "") || (step4ChM10.Text == "" && step4DM10.Text != "")
			|| (step4ChF1.Text == "" && step4DF1.Text != "") || (step4ChF2.Text == "" && step4DF2.Text != "")
			|| (step4ChF3.Text == "" && step4DF3.Text != "") || (step4ChF4.Text == "" && step4DF4.Text != "")
			|| (step4ChF5.Text == "" && step4DF5.Text != "") || (step4ChF6.Text == "" && step4DF6.Text != "")
			|| (step4ChF7.Text == "" && step4DF7.Text != "") || (step4ChF8.Text == "" && step4DF8.Text != "")
			|| (step4ChF9.Text == "" && step4DF9.Text != "") || (step4ChF10.Text == "" && step4DF10.Text != ""))
			{
				// The reverse pairing: a birthdate in either set with no name in its row.
				HelpWindow4.Text = "Please list a child's name for each birthdate listed...";
			}

			/*validation: only children of parents listed in step 1 can be listed in step 4*/
			if ((mother.Text == "" &&
			(step4ChM1.Text != "" || step4ChM2.Text != "" || step4ChM3.Text != "" || step4ChM4.Text != ""
			|| step4ChM5.Text != "" || step4ChM6.Text != "" || step4ChM7.Text != "" || step4ChM8.Text != "" || step4ChM9.Text != "" || step4ChM10.Text != ""))
			|| (father.Text == "" &&
			(step4ChF1.Text != "" || step4ChF2.Text != "" || step4ChF3.Text != "" || step4ChF4.Text != ""
			|| step4ChF5.Text != "" || step4ChF6.Text != "" || step4ChF7.Text != "" || step4ChF8.Text != "" || step4ChF9.Text != "" || step4ChF10.Text != "")))
			{
				// Only the name columns are checked against step 1 here; birthdates alone are
				// covered by the pairing check above.
				HelpWindow4.Text = "Please only enter children for parents listed in Step 1...";
			}

			/*enable next tab only if no errors on this tab*/
			if (HelpWindow4.Text == "Text will appear here to assist you")
			{
				// Passing unlocks tabs 5 through 9; a failure below locks the same five tabs.
				Tab5.Focusable = true;
				Tab6.Focusable = true;
				Tab7.Focusable = true;
				Tab8.Focusable = true;
				Tab9.Focusable = true;

			}
			else
			{
				Tab5.Focusable = false;
				Tab6.Focusable = false;
				Tab7.Focusable = false;
				Tab8.Focusable = false;
				Tab9.Focusable = false;

			}


		}


		private void step4MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
		{
			// Only step 3 is rechecked here, with this window and a null argument, so tabs 4
			// through 9 are set from step 3's result; step 2 is not rerun first as it is in
			// step3MouseOver.
			step3LostFocus(this, null);
		}
		}
    }
