using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;

namespace PRUtility
{
	// 
	// STOBindingNavigator is a customized BindingNavigator implementation, for 
	// consistency in our dialogs.
	//
	// To use this in your form, simply put a reference to it on your form, then in the form's design 
	// constructor include this line:
	//
	// stoBindingNavigator1.BindingSource = Dialog.BindingSource;
	// 
	public partial class STOBindingNavigator : UserControl
	{
		#region Variables

		/// <summary>
		/// The key is the display string, and the value is the row's value-member field as a
		/// string.
		/// </summary>
		BindingSource m_bindingSource = null;
		private System.Collections.Hashtable m_lookupHashTable = new System.Collections.Hashtable();
		ISTOBindingNavigatorExtension m_navigatorExtension = null;
		bool m_resyncLookupComboItems = false;

		System.Windows.Forms.Form m_ParentForm;

		bool m_useAbsolutePosition = false;
		#endregion

		public STOBindingNavigator()
		{
			this.customFieldsToolStripButton = null;
			this.FindToolStripButton = null;
			this.DummyAttachmentsBtn = null;
			this.DummyCustomFieldsBtn = null;
			this.LookupSortToolStripButton = null;
			this.attachmentToolStripButton = null;

			InitializeComponent();
		}
		/// <summary>
		/// Chooses what BuildLookupItemString puts in front of a display member.
		/// </summary>
		public enum LookupSeparators { Space = 0, Parens = 1, Dash= 2 }
		
		// Users of this control that need to override these Navigator events need to
		// implement a subscription to those events like this:
		// this.stoBindingNavigator1.BeforeRowChangeHandler = new STOBindingNavigator.StoBindingNavigatorEventHandlers(funcPtrToBeforeRowChange);

		internal event StoBindingNavigatorEventHandlers OnBeforeRowChange;
		internal event StoBindingNavigatorEventHandlers OnBeforeAddNew;
		internal event StoBindingNavigatorEventHandlers OnBeforeDelete;
		internal event StoBindingNavigatorAddNewEventHandlers OnAddNewObject;

		// set when the owning form is constructed
		public System.Windows.Forms.Form ParentForm { get{ return m_ParentForm; } set { m_ParentForm = value; } }
		
		// set to true and set the current position manually in the event that we want to
		// temporarily ignore the next row action taken.
		public bool UseAbsolutePosition { get { return m_useAbsolutePosition; } set { m_useAbsolutePosition = value; } }
		public ISTOBindingNavigatorExtension NavigatorExtension { 
			set 
			{ 
				m_navigatorExtension = value;
				// Set BindingSource before this property. Building the lookup list reads
				// m_bindingSource.List.
				if ( m_navigatorExtension.ShowLookupCombo() )
				{
					LookupLbl.Text = m_navigatorExtension.LookupLabel();
					LookupLbl.Visible = true;
					LookupToolStripComboBox.Visible = true;
					LookupToolStripSeparator.Visible = true;
					BuildLookupItemList();
					SyncLookupComboBox();
					if ( m_navigatorExtension.ShowLookupComboSortBtn() )
					{
						LookupSortToolStripButton.Visible = true;
						DummySortBtn.Visible = true;
					}
				}
				if ( m_navigatorExtension.ShowFindButton() )
				{
					FindToolStripButton.Visible = true;
					DummyFindBtn.Visible = true;
				}
			} 
		}
		public BindingSource BindingSource { 
			get { return m_bindingSource; } 
			set { 
				m_bindingSource = value;
				if ( m_bindingSource != null )
				{
					// These handlers keep the lookup combo in step with data and position changes.
					m_bindingSource.DataSourceChanged += new EventHandler(m_bindingSource_DataSourceChanged);
					m_bindingSource.PositionChanged += new EventHandler(m_bindingSource_PositionChanged);
				}
			} 
		}

		/// <summary>
		/// These setters add to the event with +=, so assigning twice registers both handlers. They
		/// cannot be read back.
		/// </summary>
		public StoBindingNavigatorEventHandlers BeforeRowChangeHandler { set { OnBeforeRowChange += value; } }
		public StoBindingNavigatorEventHandlers BeforeAddNewHandler { set { OnBeforeAddNew += value; } }
		public StoBindingNavigatorEventHandlers BeforeDeleteHandler { set { OnBeforeDelete += value; } }
		public StoBindingNavigatorAddNewEventHandlers AddNewObjectHandler { set { OnAddNewObject += value; } }
		
		public void SetBindingSourcePosition(int position)
		{
			if ( m_bindingSource != null )
			{
				// Setting Position raises PositionChanged, which already resyncs the combo when it
				// is shown. The flag check covers a rebuild that has not been synced yet.
				m_bindingSource.Position = position;
				if ( m_resyncLookupComboItems )
				{
					SyncLookupComboBox();
				}
			}
		}

		#region Navigation Controls Handling

		private void MoveToFirstToolStripButton_Click(object sender, System.EventArgs e)
		{
			// Navigation is blocked while the parent form fails validation. ParentForm must be set
			// before any button is used.
			if ( m_ParentForm.Validate() )
			{
				if ( m_bindingSource.Count > 0 && m_bindingSource.Position == 0 )
				{
					MessageBox.Show("Currently on first record.", "Cannot Move To First Record",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk );
					return;
				}

				bool ignore = false;

				// Alert anyone listening for this event so we can rebind if necessary
				if ( m_bindingSource != null )
				{
					if ( OnBeforeRowChange != null )
					{
						// Commit pending edits first, so the handler sees the current row's
						// values. A true return from the handler cancels the move.
						m_bindingSource.EndEdit();
						ignore = OnBeforeRowChange( this, null );
					}
					if ( !ignore )
					{
						m_bindingSource.MoveFirst();
					}
				}
			}
		}

		private void MovePreviousToolStripButton_Click(object sender, System.EventArgs e)
		{
			if ( m_ParentForm.Validate() )
			{
				if ( m_bindingSource.Count > 0 && m_bindingSource.Position == 0 )
				{
					MessageBox.Show("Currently on first record.", "Cannot Move To Previous Record",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk );
					return;
				}

				bool ignore = false;

				// Alert anyone listening for this event so we can rebind if necessary
				if ( m_bindingSource != null )
				{
					if ( OnBeforeRowChange != null )
					{
						m_bindingSource.EndEdit();
						ignore = OnBeforeRowChange( this, null );
					}
					// UseAbsolutePosition skips exactly one Previous/Next move. It is reset
					// whether or not the move was cancelled. First and Last do not read it.
					if ( !ignore && !m_useAbsolutePosition )
					{
						m_bindingSource.MovePrevious();
					}
					m_useAbsolutePosition = false;
				}
			}
		}

		private void MoveNextToolStripButton_Click(object sender, System.EventArgs e)
		{
			if ( m_ParentForm.Validate() )
			{
				if ( m_bindingSource.Count > 0 && m_bindingSource.Position == m_bindingSource.Count -1 )
				{
					MessageBox.Show("Currently on last record.", "Cannot Move To Next Record",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk );
				}
				bool ignore = false;

				// Alert anyone listening for this event so we can rebind if necessary
				if ( m_bindingSource != null )
				{
					if ( OnBeforeRowChange != null )
					{
						m_bindingSource.EndEdit();
						ignore = OnBeforeRowChange( this, null );
					}
					if ( !ignore && !m_useAbsolutePosition )
					{
						m_bindingSource.MoveNext();
					}
					m_useAbsolutePosition = false;
				}
			}
		}

		private void MoveToLastToolStripButton_Click(object sender, System.EventArgs e)
		{
			if ( m_ParentForm.Validate() )
			{
				if ( m_bindingSource.Count > 0 && m_bindingSource.Position == m_bindingSource.Count -1 )
				{
					MessageBox.Show("Currently on last record.", "Cannot Move To Last Record",
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk );
				}

				bool ignore = false;

				// Alert anyone listening for this event so we can rebind if necessary
				if ( m_bindingSource != null )
				{
					if ( OnBeforeRowChange != null )
					{
						m_bindingSource.EndEdit();
						ignore = OnBeforeRowChange( this, null );
					}
					if ( !ignore )
					{
						m_bindingSource.MoveLast();
					}
				}
			}
		}

		private void InsertToolStripButton_Click(object sender, System.EventArgs e)
		{
			if ( m_ParentForm.Validate() )
			{
				bool ignore = false;

				if ( m_bindingSource != null )
				{
					if ( OnBeforeAddNew != null )
					{
						m_bindingSource.EndEdit();
						ignore = OnBeforeAddNew( this, null );
					}
					if ( !ignore )
					{
						if ( OnAddNewObject != null )
						{
							object addObject = OnAddNewObject( this, null );
							// A null object from the add-new handler means nothing is added and
							// the position stays where it is.
							if ( addObject != null )
							{
								m_bindingSource.Add( addObject );
								m_bindingSource.MoveLast();
							}
						}
						else
						{
							// Without an add-new handler, the BindingSource creates the item
							// itself. The move to the end makes the new row current.
							m_bindingSource.AddNew();
							m_bindingSource.MoveLast();
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other actions, delete runs no form validation. Only the before-delete handler
		/// can stop it.
		/// </summary>
		private void DeleteToolStripButton_Click(object sender, System.EventArgs e)
		{
			bool ignore = false;

			if ( m_bindingSource != null )
			{
				if ( OnBeforeDelete != null )
				{
					m_bindingSource.EndEdit();
					ignore = OnBeforeDelete( this, null );
				}

				if ( !ignore )
				{
					m_bindingSource.RemoveCurrent();
				}
			}
		}

		#endregion

		#region Lookup ToolStrip ComboBox Handling

		private void LookupToolStripComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only a selection made by the user moves the record. SyncLookupComboBox sets
			// SelectedIndex while the combo is unfocused, so this check stops that from starting
			// another navigation.
			if ( LookupToolStripComboBox.Focused && LookupToolStripComboBox.Text.Length > 0 )
			{
				int findPosition = m_bindingSource.Find(m_navigatorExtension.LookupValueMember(), m_lookupHashTable[LookupToolStripComboBox.Text]);
				if ( findPosition != m_bindingSource.Position )
				{
					object ignorePosition = null;
					// Capture the target row's key before the before-row-change handler runs, so
					// the same row can be found again after any rebind.
					DataRowView ignoreItemRow = m_bindingSource[findPosition] as DataRowView;
					if ( ignoreItemRow != null )
					{
						ignorePosition = ignoreItemRow.Row[m_navigatorExtension.LookupValueMember()];
					}
                    bool ignore = false;

                    // Alert anyone listening for this event so we can rebind if necessary
                    if (m_bindingSource != null)
                    {
                        if (OnBeforeRowChange != null)
                        {
                            m_bindingSource.EndEdit();
                            ignore = OnBeforeRowChange(this, null);
                        }
                        // If the move is cancelled, rebuild the list and reselect the current row
                        // so the combo no longer shows the rejected choice.
                        if (ignore)
                        {
                            // Restore previous selected item
                            BuildLookupItemList();
                            SyncLookupComboBox();
                        }
                        else
                        {
                            // Look the row up again by its saved key instead of reusing
                            // findPosition. The handler may rebind or re-sort the source, which
                            // can leave the earlier index pointing at a different row.
                            m_bindingSource.Position = m_bindingSource.Find(m_navigatorExtension.LookupValueMember(), ignorePosition);
                        }
                    }
				}
			}
		}

		private void m_bindingSource_DataSourceChanged(object sender, EventArgs e)
		{
			if ( m_navigatorExtension != null && m_navigatorExtension.ShowLookupCombo() )
			{
				BuildLookupItemList();
			}
		}

		private void m_bindingSource_PositionChanged(object sender, EventArgs e) 
		{
			if ( m_navigatorExtension != null && m_navigatorExtension.ShowLookupCombo() )
			{
				SyncLookupComboBox();
			}
		}

		private void BuildLookupItemList()
		{
			if ( m_navigatorExtension != null )
			{
				LookupToolStripComboBox.Items.Clear();
				m_lookupHashTable.Clear();
				// With an empty list the combo and table stay cleared and the resync flag is not
				// set.
				if ( m_bindingSource.List.Count > 0 )
				{
					// Save the original sort order
					string originalSort = m_bindingSource.Sort;
					// Build the sort order from the convenient list
					string sortString = string.Empty;
					string sortDirection = m_navigatorExtension.LookupSortDirection();
					foreach ( string displayMember in m_navigatorExtension.LookupDisplayMembers() )
					{
						if ( !String.IsNullOrEmpty(sortString) )
						{
							sortString += ", ";
						}
						// For example, members {"Name", "Code"} with direction "ASC" give "Name
						// ASC, Code ASC".
						sortString += String.Format("{0} {1}", displayMember, sortDirection );
					}
					m_bindingSource.Sort = sortString;

					// OK, so we are going to manually sync between the ToolStripComboBox and 
					// the binding source.  The ToolStripComboBox contains a list of strings to
					// display the data that is bound in the binding source.  Since I can't (or 
					// don't know how to) bind the combo box to the list, I have to do it manually.
					foreach ( DataRowView item in m_bindingSource )
					{
						string lookupItemString = BuildLookupItemString(item);
						LookupToolStripComboBox.Items.Add(lookupItemString);
						// When several rows give the same display text, only the first row's key
						// is kept. Every combo entry with that text then resolves to that first
						// row.
						if ( !m_lookupHashTable.ContainsKey(lookupItemString) ) m_lookupHashTable.Add(lookupItemString, item[m_navigatorExtension.LookupValueMember()].ToString());
					}

					// Restore the sort order
					m_bindingSource.Sort = originalSort;

					// The next SetBindingSourcePosition resyncs the combo. SyncLookupComboBox
					// clears this flag once it runs with items present and a valid position.
					m_resyncLookupComboItems = true;
				}
			}
		}

		private void SyncLookupComboBox()
		{
			// Position is -1 when the list is empty.
			if ( LookupToolStripComboBox.Items.Count > 0 && m_bindingSource.Position >= 0 )
			{
				DataRowView currentRow = m_bindingSource.Current as DataRowView;
				if ( currentRow != null )
				{
					string itemString = BuildLookupItemString(currentRow);
					if ( !String.IsNullOrEmpty(itemString) )
					{
						// FindStringExact returns -1 when no entry matches, which clears the
						// selection.
						LookupToolStripComboBox.SelectedIndex = LookupToolStripComboBox.FindStringExact(itemString);
					}
				}
				m_resyncLookupComboItems = false;
			}
		}

		/// <summary>
		///  This method uses the define lookup properties fromm the
		///  implementing form to build the data that will appear in the 
		///  form's combo box accordingly.
		/// </summary>
		/// <param name="drv"></param>
		/// <returns></returns>
		private string BuildLookupItemString( DataRowView drv )
		{
			string lookupItemString = string.Empty;
			// A member missing from the separator dictionary uses Space. A separator is written in
			// front of its member, and only when text has already been built and the member's
			// value is non-empty. For example, Name "Acme" plus Code "A1" with Parens gives "Acme
			// (A1)". With an empty Code it gives "Acme".
			Dictionary<string, LookupSeparators> displaySeparators = m_navigatorExtension.LookupDisplaySeparators();
			foreach ( string displayMember in m_navigatorExtension.LookupDisplayMembers() )
			{
				LookupSeparators separator = LookupSeparators.Space;
                if (displaySeparators.Keys.Contains(displayMember))
                {
                    separator = displaySeparators[displayMember];
                }
				string value = drv[displayMember].ToString();
				if ( !String.IsNullOrEmpty(lookupItemString) && !String.IsNullOrEmpty(value) )
				{
					switch ( separator )
					{
						case LookupSeparators.Space:
						{
							lookupItemString += " ";
							break;
						}
						case LookupSeparators.Dash:
						{
							lookupItemString += " - ";
							break;
						}
						case LookupSeparators.Parens:
						{
							lookupItemString += " (";
							break;
						}
						default:
						{
							lookupItemString += "  ";
							break;
						}
					}
				}
				lookupItemString += drv[displayMember].ToString();
				if ( separator == LookupSeparators.Parens && !String.IsNullOrEmpty(value) )
				{
					lookupItemString += ")";
				}
			}
			return lookupItemString;
		}

		#endregion

		// Dummy Buttons are used in this control and other forms that use it to handle Alt+Key
		// events that would otherwise cause a default button's Click event
		private void DummyNextBtn_Click(object sender, EventArgs e)
		{
			MoveNextToolStripButton.PerformClick();
		}

		private void DummyMovePreviousBtn_Click(object sender, EventArgs e)
		{
			MovePreviousToolStripButton.PerformClick();
		}

		private void DummyInsertBtn_Click(object sender, EventArgs e)
		{
			InsertToolStripButton.PerformClick();	
		}

		private void FindToolStripButton_Click(object sender, EventArgs e)
		{
			if ( m_ParentForm.Validate() )
			{
				if ( m_navigatorExtension != null )
				{
					object lookupValue = null;
					if ( DialogResult.OK == m_navigatorExtension.LaunchFind(out lookupValue) )
					{
						if ( lookupValue != null )
						{
							int findPosition = m_bindingSource.Find(m_navigatorExtension.LookupValueMember(), lookupValue);
							if ( findPosition != m_bindingSource.Position )
							{
								object ignorePosition = null;
								DataRowView ignoreItemRow = m_bindingSource[findPosition] as DataRowView;
								if ( ignoreItemRow != null )
								{
									ignorePosition = ignoreItemRow.Row[m_navigatorExtension.LookupValueMember()];
								}

								bool ignore = false;

								// Alert anyone listening for this event so we can rebind if necessary
								if ( m_bindingSource != null )
								{
									if ( OnBeforeRowChange != null )
									{
										m_bindingSource.EndEdit();
										ignore = OnBeforeRowChange( this, null );
									}
									if ( !ignore )
									{
										// Look the row up again by its saved key, as the
										// before-row-change handler may have changed the source's
										// order.
										m_bindingSource.Position = m_bindingSource.Find(m_navigatorExtension.LookupValueMember(), ignorePosition);
									}
								}
							}
						}
					}
				}
			}
		}

		private void LookupSortToolStripButton_Click(object sender, EventArgs e)
		{
			m_bindingSource.EndEdit();
			// The list is rebuilt only when the sort dialog returns OK, since only then may the
			// bound order have changed.
			if ( m_navigatorExtension.LookupComboSortBtnClicked() == DialogResult.OK )
			{
				// Changed the sorting of the items that are bound to this dialog,
				// rebuild the lookupcombo list items and resync the index.
				BuildLookupItemList();
				SyncLookupComboBox();
			}
		}

		private void DummyFindBtn_Click(object sender, EventArgs e)
		{
			FindToolStripButton.PerformClick();			
		}

		private void DummySortBtn_Click(object sender, EventArgs e)
		{
			LookupSortToolStripButton.PerformClick();			
		}

		private void DummyDeleteBtn_Click(object sender, EventArgs e)
		{
			DeleteToolStripButton.PerformClick();
		}

		private void DummyAttachmentsBtn_Click(object sender, EventArgs e)
		{
			attachmentToolStripButton.PerformClick();
		}

		private void DummyCustomFieldsBtn_Click(object sender, EventArgs e)
		{
			customFieldsToolStripButton.PerformClick();	
		}
	}
}
