/*
 * Lets the user choose a job from JobList and passes actions to the JCJobSetupSelectJobViewModel
 * held in DataContext. Pressing Enter or double-clicking selects the job through the view model,
 * while the filter icon and the close button animate a find-options row open or shut. Advanced
 * search runs the view model's search, then groups and sorts the list's default view by Type when
 * GroupByType is set, or clears that grouping when it is not.
 */
#region Namespace

using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Sage.CRE300.AccountingUI.CustomControls;

#endregion

namespace Sage.CRE300.AccountingUI.JC
{
    public partial class JCJobSetupSelectJobView
    {
        #region Fields
        /// <summary>
        /// Height that the find-options row expands to and collapses from, so the collapse starts
        /// exactly where the expand ended.
        /// </summary>
        private double _optionRowHeight = 158;
        CollectionView myView;
        #endregion

        public JCJobSetupSelectJobView()
        {
            InitializeComponent();            
        }

        #region Methods

        private void ListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return selects a job; other keys are left to the ListBox.
            if (e.Key == Key.Return)
            {
                  ChangeToSelectedJob();
            } 
        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ChangeToSelectedJob();
        }

        private void ChangeToSelectedJob()
        {
            // If the DataContext is null or of any other type, nothing happens.
            var selectJobVMInstance = DataContext as JCJobSetupSelectJobViewModel;
            if (selectJobVMInstance != null)
                selectJobVMInstance.ChangeToSelectedJob();
        }

        private void NumberFilterTextBox_IconClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // An ActualHeight of 0 means the row is collapsed, so a click while it is open doesn't
            // restart the expand from zero.
            if (FindOptionsRow.ActualHeight == 0)
            {
                ExpandFindOptionsRow(); 
            }
        }

        private void ExpandFindOptionsRow()
        {
            var animation = new GridLengthAnimation();
            animation.From = new System.Windows.GridLength(0);
            animation.To = new System.Windows.GridLength(_optionRowHeight);
            // The five-argument TimeSpan takes days, hours, minutes, seconds and milliseconds,
            // giving 50 ms.
            animation.Duration = new System.TimeSpan(0, 0, 0, 0, 50);
            // The animation holds its end value once it finishes, so the row only shrinks again
            // through the collapse animation.
            this.FindOptionsRow.BeginAnimation(RowDefinition.HeightProperty, animation);
        }

        private void CollapseFindOptionsRow()
        {
            var animation = new GridLengthAnimation();
            animation.From = new System.Windows.GridLength(_optionRowHeight);
            animation.To = new System.Windows.GridLength(0);
            animation.Duration = new System.TimeSpan(0, 0, 0, 0, 50);
            this.FindOptionsRow.BeginAnimation(RowDefinition.HeightProperty, animation); 
        }

        private void CloseFindOptionsBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            CollapseFindOptionsRow();
        }

        private void AdvancedSearchBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var JobSetupSelectJobVM = this.DataContext as JCJobSetupSelectJobViewModel;
            if (JobSetupSelectJobVM != null)
                JobSetupSelectJobVM.PerformAdvancedSearch();
            myView = (CollectionView)(CollectionViewSource.GetDefaultView(JobList.ItemsSource));
            // Grouping is added only when none exists, so repeated searches with GroupByType set
            // don't stack duplicate Type groups and sorts.
            if (JobSetupSelectJobVM != null && JobSetupSelectJobVM.GroupByType && myView.GroupDescriptions.Count == 0)
            {
                PropertyGroupDescription groupDescription = new PropertyGroupDescription("Type");
                myView.GroupDescriptions.Add(groupDescription);
                // Sorting by Type first keeps each group's items together and puts the groups in
                // ascending order.
                System.ComponentModel.SortDescription sd1 = new System.ComponentModel.SortDescription("Type", System.ComponentModel.ListSortDirection.Ascending);
                System.ComponentModel.SortDescription sd2 = new System.ComponentModel.SortDescription("{0}", System.ComponentModel.ListSortDirection.Ascending);
                myView.SortDescriptions.Add(sd1);
                myView.SortDescriptions.Add(sd2);
            }
            else if (JobSetupSelectJobVM == null || !JobSetupSelectJobVM.GroupByType)
            {
                myView.GroupDescriptions.Clear();
                myView.SortDescriptions.Clear();
            }
        }

        private void AddGrouping(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void RemoveGrouping(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void TextBlock_Initialized(object sender, System.EventArgs e)
        {
        }

        #endregion
    }
}
