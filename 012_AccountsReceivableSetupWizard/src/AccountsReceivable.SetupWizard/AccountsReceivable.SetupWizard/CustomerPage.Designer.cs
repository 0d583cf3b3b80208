using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Windows.Forms.CRE.AccountsReceivable.SetupWizard
{
	/// <summary>
	/// Summary description for CustomerPage.
	/// </summary>
	public partial class CustomerPage : global::Sage.Windows.Forms.UIElementsBase
	{
		#region Generated Fields

		private global::Sage.Windows.Forms.AOF.Design.GridAgentOrganizer GridAgentOrganizer;
		private global::Sage.Windows.Forms.AOF.GridFacilitiesAgent GridFacilitiesAgent;
		private global::Syncfusion.Windows.Forms.Grid.GridDataBoundGrid CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CUST_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Sage.Windows.Forms.AOF.GridColumnSaverAgent GridColumnSaverAgent;
		private global::Sage.Windows.Forms.AOF.GridFillDownAgent GridFillDownAgent;
		private global::Sage.Windows.Forms.AOF.GridFreezeColumnAgent GridFreezeColumnAgent;
		private global::Sage.Windows.Forms.AOF.GridShowHideColumnAgent GridShowHideColumnAgent;
		private global::Sage.Windows.Forms.AOF.GridRowCommandsAgent GridRowCommandsAgent;
		private global::Sage.Windows.Forms.AOF.GridCutCopyPasteAgent GridCutCopyPasteAgent;
		private global::Sage.Windows.Forms.AOF.GridColumnIndicatorsAgent GridColumnIndicatorsAgent;
		private global::Sage.Windows.Forms.AOF.GridValidationManagerAgent GridValidationManagerAgent;
		private global::Sage.Windows.Forms.AOF.GridUndoAgent GridUndoAgent;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Sage.Windows.Forms.AOF.STO.ControlInitializationAgent ControlInitializationAgent;
		private global::Sage.Windows.Forms.AOF.AgentControlExtender AgentControlExtender;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Syncfusion.Windows.Forms.Grid.GridBoundColumn CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid;
		private global::Sage.Business.CRE.FormattingAgent FormattingAgent;
		private global::Sage.Windows.Forms.CRE.SetupCentral.CutCopyPasteInfoControl CutCopyPasteInfoControl;
		private global::System.Windows.Forms.Label lblGridDescription;
		private global::System.ComponentModel.IContainer components;

		#endregion

		#region Generated Methods
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridStyleInfo gridStyleInfo1 = new Syncfusion.Windows.Forms.Grid.GridStyleInfo();
			this.GridAgentOrganizer = new Sage.Windows.Forms.AOF.Design.GridAgentOrganizer(this.components);
			this.GridFacilitiesAgent = new Sage.Windows.Forms.AOF.GridFacilitiesAgent();
			this.GridColumnSaverAgent = new Sage.Windows.Forms.AOF.GridColumnSaverAgent();
			this.GridFillDownAgent = new Sage.Windows.Forms.AOF.GridFillDownAgent();
			this.GridFreezeColumnAgent = new Sage.Windows.Forms.AOF.GridFreezeColumnAgent();
			this.GridShowHideColumnAgent = new Sage.Windows.Forms.AOF.GridShowHideColumnAgent();
			this.GridRowCommandsAgent = new Sage.Windows.Forms.AOF.GridRowCommandsAgent();
			this.GridCutCopyPasteAgent = new Sage.Windows.Forms.AOF.GridCutCopyPasteAgent();
			this.GridColumnIndicatorsAgent = new Sage.Windows.Forms.AOF.GridColumnIndicatorsAgent();
			this.GridValidationManagerAgent = new Sage.Windows.Forms.AOF.GridValidationManagerAgent();
			this.GridUndoAgent = new Sage.Windows.Forms.AOF.GridUndoAgent();
			this.CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
			this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid = new Syncfusion.Windows.Forms.Grid.GridBoundColumn();
			this.ControlInitializationAgent = new Sage.Windows.Forms.AOF.STO.ControlInitializationAgent();
			this.AgentControlExtender = new Sage.Windows.Forms.AOF.AgentControlExtender();
			this.CutCopyPasteInfoControl = new Sage.Windows.Forms.CRE.SetupCentral.CutCopyPasteInfoControl();
			this.lblGridDescription = new System.Windows.Forms.Label();
			this.FormattingAgent = new Sage.Business.CRE.FormattingAgent();
			((System.ComponentModel.ISupportInitialize)(this.GridAgentOrganizer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomerGridDataBoundGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).BeginInit();
			this.SuspendLayout();
			// 
			// GridAgentOrganizer
			// 
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridFacilitiesAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridColumnSaverAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridFillDownAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridFreezeColumnAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridShowHideColumnAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridRowCommandsAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridCutCopyPasteAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridColumnIndicatorsAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridValidationManagerAgent);
			this.GridAgentOrganizer.ActivationPipeline.Add(this.GridUndoAgent);
			this.GridAgentOrganizer.BucketName = "String";
			this.GridAgentOrganizer.ControlColumnsName = "ControlColumns";
			this.GridAgentOrganizer.DelayActivation = true;
			this.GridAgentOrganizer.Grid = this.CustomerGridDataBoundGrid;
			this.GridAgentOrganizer.GridName = "CustomerGridDataBoundGrid";
			this.GridAgentOrganizer.RequiredColumns.AddRange(new string[] {
																			  "CUST",
																			  "CNAME"});
			this.GridAgentOrganizer.RequiredColumnsName = "RequiredColumns";
			this.GridAgentOrganizer.SettingsCoordinatorName = "SettingsCoordinator";
			this.GridAgentOrganizer.workingSet = null;
			// 
			// GridFacilitiesAgent
			// 
			this.GridFacilitiesAgent.BufferColumn = "";
			this.GridFacilitiesAgent.ControlColumns = "ControlColumns";
			this.GridFacilitiesAgent.FillLastColumn = false;
			this.GridFacilitiesAgent.GridHelp = "GridHelp";
			this.GridFacilitiesAgent.InstanceName = "GridFacilitiesAgent";
			this.GridFacilitiesAgent.RequiredColumns = "RequiredColumns";
			this.GridFacilitiesAgent.RowHeaderWidth = 20;
			this.GridFacilitiesAgent.SelectAll = true;
			// 
			// GridColumnSaverAgent
			// 
			this.GridColumnSaverAgent.InstanceName = "GridColumnSaverAgent";
			this.GridColumnSaverAgent.SettingsCoordinator = "SettingsCoordinator";
			// 
			// GridFillDownAgent
			// 
			this.GridFillDownAgent.InstanceName = "GridFillDownAgent";
			// 
			// GridFreezeColumnAgent
			// 
			this.GridFreezeColumnAgent.InstanceName = "GridFreezeColumnAgent";
			// 
			// GridShowHideColumnAgent
			// 
			this.GridShowHideColumnAgent.ControlColumns = "ControlColumns";
			this.GridShowHideColumnAgent.InstanceName = "GridShowHideColumnAgent";
			this.GridShowHideColumnAgent.RequiredColumns = "RequiredColumns";
			// 
			// GridRowCommandsAgent
			// 
			this.GridRowCommandsAgent.InstanceName = "GridRowCommandsAgent";
			// 
			// GridCutCopyPasteAgent
			// 
			this.GridCutCopyPasteAgent.CopyOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.Always;
			this.GridCutCopyPasteAgent.CopyOptions.Show = true;
			this.GridCutCopyPasteAgent.CutOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.SelectedRows;
			this.GridCutCopyPasteAgent.CutOptions.Show = true;
			this.GridCutCopyPasteAgent.IncludeHiddenColumns = false;
			this.GridCutCopyPasteAgent.InstanceName = "GridCutCopyPasteAgent";
			this.GridCutCopyPasteAgent.PasteOptions.EnabledOption = Sage.Windows.Forms.AOF.ClipboardEnabledOptions.Always;
			this.GridCutCopyPasteAgent.PasteOptions.Show = true;
			this.GridCutCopyPasteAgent.PasteWarningRowCountThreshold = 10;
			// 
			// GridColumnIndicatorsAgent
			// 
			this.GridColumnIndicatorsAgent.ControlColumns = "ControlColumns";
			this.GridColumnIndicatorsAgent.DisplayHiddenColumnIndicator = true;
			this.GridColumnIndicatorsAgent.DisplayLockColumnIndicator = true;
			this.GridColumnIndicatorsAgent.DisplayTip = true;
			this.GridColumnIndicatorsAgent.HiddenIndicatorColor = System.Drawing.Color.DarkGreen;
			this.GridColumnIndicatorsAgent.InstanceName = "GridColumnIndicatorsAgent";
			this.GridColumnIndicatorsAgent.LockIndicatorColor = System.Drawing.Color.RoyalBlue;
			// 
			// GridValidationManagerAgent
			// 
			this.GridValidationManagerAgent.DataTableEventController = "DataTableEventController";
			this.GridValidationManagerAgent.InstanceName = "GridValidationManagerAgent";
			this.GridValidationManagerAgent.StickMessages = false;
			// 
			// GridUndoAgent
			// 
			this.GridUndoAgent.EnableRedo = true;
			this.GridUndoAgent.EnableUndo = true;
			this.GridUndoAgent.InstanceName = "GridUndoAgent";
			// 
			// CustomerGridDataBoundGrid
			// 
			this.CustomerGridDataBoundGrid.AllowDragSelectedCols = true;
			this.CustomerGridDataBoundGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.AgentControlExtender.SetColumnName(this.CustomerGridDataBoundGrid, null);
			this.CustomerGridDataBoundGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.CustomerGridDataBoundGrid.GridBoundColumns.AddRange(new Syncfusion.Windows.Forms.Grid.GridBoundColumn[] {
																															 this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid,
																															 this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid});
			this.CustomerGridDataBoundGrid.Location = new System.Drawing.Point(0, 40);
			this.AgentControlExtender.SetMappingName(this.CustomerGridDataBoundGrid, null);
			this.CustomerGridDataBoundGrid.Name = "CustomerGridDataBoundGrid";
			this.CustomerGridDataBoundGrid.OptimizeInsertRemoveCells = true;
			this.CustomerGridDataBoundGrid.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GreenWhenActive;
			this.CustomerGridDataBoundGrid.Size = new System.Drawing.Size(500, 368);
			this.CustomerGridDataBoundGrid.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
			this.AgentControlExtender.SetSourceTableName(this.CustomerGridDataBoundGrid, "ARM_MASTER_CUSTOMER");
			this.CustomerGridDataBoundGrid.TabIndex = 0;
			this.AgentControlExtender.SetTableName(this.CustomerGridDataBoundGrid, "ARCustomers");
			gridStyleInfo1.Font.Bold = false;
			gridStyleInfo1.Font.Italic = false;
			gridStyleInfo1.Font.Strikeout = false;
			gridStyleInfo1.Font.Underline = false;
			this.CustomerGridDataBoundGrid.TableStyle = gridStyleInfo1;
			this.CustomerGridDataBoundGrid.Text = "gridDataBoundGrid1";
			this.CustomerGridDataBoundGrid.UseListChangedEvent = true;
			// 
			// CUST_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "ID";
			this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CUST";
			this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CUST_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Name";
			this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CNAME";
			this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CNAME_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "[345I]";
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CTYPEA";
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellType = "ComboBox";
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.CTYPEA_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Address 1";
			this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CADD1";
			this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CADD1_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Address 2";
			this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CADD2";
			this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CADD2_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Address 3";
			this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CADD3";
			this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CADD3_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Address 4";
			this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CADD4";
			this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CADD4_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "City";
			this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CCITY";
			this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CCITY_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "State";
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CSTATE";
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellType = "OriginalTextBox";
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.CSTATE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "ZIP";
			this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CZIP";
			this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CZIP_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Phone";
			this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CPHONE";
			this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CPHONE_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Fax";
			this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CFAX";
			this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CFAX_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "GL Prefix";
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CGLPREF";
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellType = "GLFullPrefix";
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.ReadOnly = false;
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.StrictValueType = true;
			this.CGLPREF_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Send Statement";
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CSNDSTM";
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellType = "CheckBox";
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(bool);
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			this.CSNDSTM_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Retainage";
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CRETG";
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellType = "NumericEdit";
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(double);
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 3;
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CurrencyEdit.CurrencyGroupSeparator = "";
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CurrencyEdit.CurrencySymbol = "";
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CurrencyEdit.NullString = "";
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.ReadOnly = false;
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.StrictValueType = true;
			this.CRETG_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid
			// 
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.HeaderText = "Default Tax Group";
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.MappingName = "CTXGR";
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.AutoSize = true;
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellType = "DefaultTaxGroup";
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.CellValueType = typeof(string);
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.ReadOnly = false;
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.StrictValueType = true;
			this.CTXGR_GridBoundColumn_for_CustomerGridDataBoundGrid.StyleInfo.WrapText = false;
			// 
			// ControlInitializationAgent
			// 
			this.ControlInitializationAgent.ControlContainer = "ControlContainer";
			this.ControlInitializationAgent.ControlExtender = "ControlExtender";
			this.ControlInitializationAgent.InstanceName = "ControlInitializationAgent";
			this.ControlInitializationAgent.MetaDataConnectionType = Sage.Windows.Forms.AOF.STO.ControlInitializationAgent.MetaDataSource.MetaSchemaNodes;
			// 
			// CutCopyPasteInfoControl
			// 
			this.CutCopyPasteInfoControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AgentControlExtender.SetColumnName(this.CutCopyPasteInfoControl, null);
			this.CutCopyPasteInfoControl.Location = new System.Drawing.Point(472, 0);
			this.AgentControlExtender.SetMappingName(this.CutCopyPasteInfoControl, null);
			this.CutCopyPasteInfoControl.Name = "CutCopyPasteInfoControl";
			this.CutCopyPasteInfoControl.Size = new System.Drawing.Size(32, 32);
			this.AgentControlExtender.SetSourceTableName(this.CutCopyPasteInfoControl, null);
			this.CutCopyPasteInfoControl.TabIndex = 1;
			this.AgentControlExtender.SetTableName(this.CutCopyPasteInfoControl, null);
			// 
			// lblGridDescription
			// 
			this.lblGridDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.AgentControlExtender.SetColumnName(this.lblGridDescription, null);
			this.lblGridDescription.Location = new System.Drawing.Point(0, 0);
			this.AgentControlExtender.SetMappingName(this.lblGridDescription, null);
			this.lblGridDescription.Name = "lblGridDescription";
			this.lblGridDescription.Size = new System.Drawing.Size(464, 36);
			this.AgentControlExtender.SetSourceTableName(this.lblGridDescription, null);
			this.lblGridDescription.TabIndex = 3;
			this.AgentControlExtender.SetTableName(this.lblGridDescription, null);
			// 
			// FormattingAgent
			// 
			this.FormattingAgent.DataSetWorkingSetName = "ARData";
			this.FormattingAgent.DataTableWorkingSetName = "ARCustomers";
			this.FormattingAgent.InstanceName = "FormattingAgent";
			this.FormattingAgent.SourceTableName = "ARM_MASTER_CUSTOMER";
			// 
			// CustomerPage
			// 
			this.AgentControlExtender.SetColumnName(this, null);
			this.Controls.Add(this.lblGridDescription);
			this.Controls.Add(this.CutCopyPasteInfoControl);
			this.Controls.Add(this.CustomerGridDataBoundGrid);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AgentControlExtender.SetMappingName(this, null);
			this.Name = "CustomerPage";
			this.Size = new System.Drawing.Size(500, 408);
			this.AgentControlExtender.SetSourceTableName(this, null);
			this.AgentControlExtender.SetTableName(this, null);
			((System.ComponentModel.ISupportInitialize)(this.GridAgentOrganizer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomerGridDataBoundGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AgentControlExtender)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
