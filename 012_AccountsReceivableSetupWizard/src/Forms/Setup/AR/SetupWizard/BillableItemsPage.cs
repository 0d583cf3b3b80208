/*
 * A wizard page that asks whether billable items will be used and shows "No" and "Yes" groups of
 * instructions. Its labels get their text from a TextService held in the working set, which
 * happens in the one-time initialization override rather than in the constructors. The single
 * button launches a task described by the XML string stored in its Tag, passing along the working
 * set captured at construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.AOF;
using Sage.Business.CRE;
using Sage.Windows.Forms.CRE.Controls;
using Sage.Windows.Forms.CRE.SetupCentral;

namespace Sage.Windows.Forms.CRE.AccountsReceivable.SetupWizard
{
	/// <summary>
	/// BillableItemsPage presents a question regarding whether or not to use
	/// Billable Items.
	/// </summary>
	/// 
	public class BillableItemsPage : Sage.Windows.Forms.UIElementsBase
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used, or when the argument is not a
		/// WorkingSet; the click handler passes it to the helper either way.
		/// </summary>
		private Sage.AOF.WorkingSet _workingSet = null;
		private System.Windows.Forms.Label lblBillableItemsQuestion;
		private System.Windows.Forms.GroupBox grpNo;
		private System.Windows.Forms.GroupBox grpYes;
		private System.Windows.Forms.Label lblNoInstructions;
		private System.Windows.Forms.Label lblShortList;
		private System.Windows.Forms.Label lblShortListInstructions;
		private System.Windows.Forms.Label lblLargeList;
		private System.Windows.Forms.Button btnSetupStandardItems;
		private System.Windows.Forms.Label lblLargeListInstructions;

		/// <summary>
		/// Designer required variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// 
		public BillableItemsPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor that accepts a WorkingSet.
		/// </summary>
		/// 
		public BillableItemsPage( object workingSet ) : base( workingSet )
		{
			// Typecast the WorkingSet to our typed WorkingSet
			this._workingSet = workingSet as Sage.AOF.WorkingSet;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// 
		protected override void Dispose( bool disposing )
		{
			// The designer code never adds anything to components, so this guard keeps Dispose
			// from touching a null container.
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Initialize the Billable Items page and its components.
		/// </summary>
		/// 
		private void InitializeComponent()
		{
			this.lblBillableItemsQuestion = new System.Windows.Forms.Label();
			this.grpNo = new System.Windows.Forms.GroupBox();
			this.lblNoInstructions = new System.Windows.Forms.Label();
			this.grpYes = new System.Windows.Forms.GroupBox();
			this.btnSetupStandardItems = new System.Windows.Forms.Button();
			this.lblLargeListInstructions = new System.Windows.Forms.Label();
			this.lblLargeList = new System.Windows.Forms.Label();
			this.lblShortListInstructions = new System.Windows.Forms.Label();
			this.lblShortList = new System.Windows.Forms.Label();
			this.grpNo.SuspendLayout();
			this.grpYes.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblBillableItemsQuestion
			// 
			this.lblBillableItemsQuestion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblBillableItemsQuestion.Location = new System.Drawing.Point( 8, 8 );
			this.lblBillableItemsQuestion.Name = "lblBillableItemsQuestion";
			this.lblBillableItemsQuestion.Size = new System.Drawing.Size( 432, 16 );
			this.lblBillableItemsQuestion.TabIndex = 0;
			// 
			// grpNo
			// 
			this.grpNo.Controls.Add( this.lblNoInstructions );
			this.grpNo.FlatStyle = FlatStyle.System;
			this.grpNo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.grpNo.Location = new System.Drawing.Point( 40, 40 );
			this.grpNo.Name = "grpNo";
			this.grpNo.Size = new System.Drawing.Size( 448, 56 );
			this.grpNo.TabIndex = 1;
			this.grpNo.TabStop = false;
			this.grpNo.Text = "No";
			// 
			// lblNoInstructions
			// 
			this.lblNoInstructions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lblNoInstructions.FlatStyle = FlatStyle.System;
			this.lblNoInstructions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblNoInstructions.Location = new System.Drawing.Point( 16, 24 );
			this.lblNoInstructions.Name = "lblNoInstructions";
			this.lblNoInstructions.Size = new System.Drawing.Size( 408, 16 );
			this.lblNoInstructions.TabIndex = 0;
			// 
			// grpYes
			// 
			this.grpYes.Controls.Add( this.btnSetupStandardItems );
			this.grpYes.Controls.Add( this.lblLargeListInstructions );
			this.grpYes.Controls.Add( this.lblLargeList );
			this.grpYes.Controls.Add( this.lblShortListInstructions );
			this.grpYes.Controls.Add( this.lblShortList );
			this.grpYes.FlatStyle = FlatStyle.System;
			this.grpYes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.grpYes.Location = new System.Drawing.Point( 40, 120 );
			this.grpYes.Name = "grpYes";
			this.grpYes.Size = new System.Drawing.Size( 448, 256 );
			this.grpYes.TabIndex = 2;
			this.grpYes.TabStop = false;
			this.grpYes.Text = "Yes";
			// 
			// btnSetupStandardItems
			// 
			this.btnSetupStandardItems.FlatStyle = FlatStyle.System;
			this.btnSetupStandardItems.Location = new System.Drawing.Point( 32, 96 );
			this.btnSetupStandardItems.Name = "btnSetupStandardItems";
			this.btnSetupStandardItems.Size = new System.Drawing.Size( 160, 23 );
			this.btnSetupStandardItems.TabIndex = 5;
			this.btnSetupStandardItems.Tag = "<TaskElement ActivationType=\"DOT_NET\" Assembly=\"tsDesktopTasks\" Type=\"Sage.ApplicationServices.UI.Desktop.SingleInstanceTask\" Codebase=\"[tsPath://shared]\"><TaskInfo ID=\"8386b6b0-39e2-43d6-b203-7cad8182ba9b\" ShortName=\"[328IP]\" LongName=\"BL > [328IP]\" Application=\"tsPath://Accounting.Workstation/BL.EXE\" Arguments=\"\" WorkingDirectory=\"\" SolvinorTaskID=\"4050\" AppAbbreviation=\"BL\" HasHub=\"false\" IsHosted=\"true\" IsModal=\"false\" NeedContextHelp=\"true\" NeedPrint=\"false\" TaskArguments=\"\" WindowStrategy=\"WSCCMDIChild\" Description=\"\" IsSizable=\"false\" ReferenceID=\"bf1ff09d-af4b-4728-bb7d-5dac674f0c02\"><TaskPolicies><TaskPolicy ActivationType=\"DOT_NET\" Assembly=\"tsShellTaskPolicies\" Type=\"Sage.UI.AppShell.FileExistsPolicy\" Action=\"Show\"><PolicyInfo><FileExistsInfo FileSpec=\"tsPath://Accounting.Workstation/BL.EXE\" /></PolicyInfo></TaskPolicy><TaskPolicy ActivationType=\"DOT_NET\" Assembly=\"tsDesktopTaskPolicies\" Type=\"Sage.ApplicationServices.UI.Desktop.TaskSecurityPolicy\" Codebase=\"[tsPath://shared]\" Action=\"Custom\"><PolicyInfo><SecurityInfo Solution=\"BL\" FeatureID=\"4050\" /></PolicyInfo></TaskPolicy></TaskPolicies></TaskInfo></TaskElement>";
			this.btnSetupStandardItems.Click += new System.EventHandler( this.btnSetupStandardItems_Click );
			// 
			// lblLargeListInstructions
			// 
			this.lblLargeListInstructions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lblLargeListInstructions.FlatStyle = FlatStyle.System;
			this.lblLargeListInstructions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblLargeListInstructions.Location = new System.Drawing.Point( 32, 160 );
			this.lblLargeListInstructions.Name = "lblLargeListInstructions";
			this.lblLargeListInstructions.Size = new System.Drawing.Size( 392, 72 );
			this.lblLargeListInstructions.TabIndex = 3;
			// 
			// lblLargeList
			// 
			this.lblLargeList.FlatStyle = FlatStyle.System;
			this.lblLargeList.Location = new System.Drawing.Point( 16, 136 );
			this.lblLargeList.Name = "lblLargeList";
			this.lblLargeList.Size = new System.Drawing.Size( 352, 16 );
			this.lblLargeList.TabIndex = 2;
			// 
			// lblShortListInstructions
			// 
			this.lblShortListInstructions.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lblShortListInstructions.FlatStyle = FlatStyle.System;
			this.lblShortListInstructions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblShortListInstructions.Location = new System.Drawing.Point( 32, 56 );
			this.lblShortListInstructions.Name = "lblShortListInstructions";
			this.lblShortListInstructions.Size = new System.Drawing.Size( 392, 32 );
			this.lblShortListInstructions.TabIndex = 1;
			// 
			// lblShortList
			// 
			this.lblShortList.FlatStyle = FlatStyle.System;
			this.lblShortList.Location = new System.Drawing.Point( 16, 32 );
			this.lblShortList.Name = "lblShortList";
			this.lblShortList.Size = new System.Drawing.Size( 352, 16 );
			this.lblShortList.TabIndex = 0;
			// 
			// BillableItemsPage
			// 
			this.Controls.Add( this.grpYes );
			this.Controls.Add( this.grpNo );
			this.Controls.Add( this.lblBillableItemsQuestion );
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.Name = "BillableItemsPage";
			this.Size = new System.Drawing.Size( 500, 400 );
			this.grpNo.ResumeLayout( false );
			this.grpYes.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		/// <summary>
		/// Using the TextService, initializes the label text and tool tips 
		/// that are displayed to the user.
		/// </summary>
		/// 
		private void _InitializeControlText()
		{
			// If there is no working set or no "TextService" entry, the labels keep their designer
			// state, which sets no Text on them, so they show blank.
			if ( this.WorkingSetReference( ) != null && this.WorkingSetReference( ).Contains( "TextService" ) )
			{
				// A stored value of another type makes this cast throw, and nothing here catches
				// it.
				TextService textService = (TextService)this.WorkingSetReference( ).GetValue( "TextService" );
				if ( textService != null )
				{
					// Each resource key is an XPath-style path under the same page node, one per
					// control plus the page Description.
					this.Description = textService.GetText( "//TextResources/BillableItemsPage/Description" );
					this.lblBillableItemsQuestion.Text = textService.GetText("//TextResources/BillableItemsPage/BillableItemsQuestionText");
					this.lblNoInstructions.Text = textService.GetText("//TextResources/BillableItemsPage/NoInstructionsText");
					this.lblShortList.Text = textService.GetText("//TextResources/BillableItemsPage/ShortListText");
					this.lblShortListInstructions.Text = textService.GetText("//TextResources/BillableItemsPage/ShortListInstructionsText");
					this.btnSetupStandardItems.Text = textService.GetText("//TextResources/BillableItemsPage/SetupStandardItemsButtonText");
					this.lblLargeList.Text = textService.GetText("//TextResources/BillableItemsPage/LargeListText");
					this.lblLargeListInstructions.Text = textService.GetText("//TextResources/BillableItemsPage/LargeListInstructionsText");
				}
			}
		}

		/// <summary>
		/// This button is used to navigate to Billable Item setup screen 
		/// in Business Link where the user can select from a list of standard items.
		/// </summary>
		/// 
		private void btnSetupStandardItems_Click( object sender, EventArgs e )
		{
			try
			{
				// Only this button is wired to the handler, so its Tag holds the XML task
				// description set in InitializeComponent.
				Button btnSender = (Button) sender;
                SharedStaticHelpers.InvokeTaskFromXml(_workingSet, (string)btnSender.Tag, true);
			}
			catch ( Exception ex )
			{
				// A failed cast or launch is shown to the user instead of escaping the event
				// handler.
				MessageBox.Show( "Exception in btnSetupStandardItems_Click: " + ex.Message );
			}
		}

        /// <summary>
        /// Returns true whether or not any text was found.
        /// </summary>
        public override bool OnOneTimeInitialization()
        {
            _InitializeControlText();
            return true;
        }

	}
}
