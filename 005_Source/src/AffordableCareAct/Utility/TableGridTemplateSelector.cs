using Sage.CRE300.AccountingUI.AffordableCareAct.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Sage.CRE300.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// The cell template selector for Employee Information sheet
    /// </summary>
    public class EmployeeInformationCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The template that is used when the cell should display the values as FilterableListControl
        /// </summary>
        public DataTemplate ListTemplate { get; set; }

        /// <summary>
        /// The template that is used when the cell should display the values as a formatted number
        /// </summary>
        public DataTemplate NumberTemplate { get; set; }

        /// <summary>
        /// Selects the template to be used for a given model
        /// </summary>
        /// <param name="item">The model for which the template needs to be selected</param>
        /// <returns>The selected template</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            EmployeeInformationViewModel viewModel = item as EmployeeInformationViewModel;
            if (viewModel == null)
            {
                return null;
            }
            return viewModel.EmployeeInformationType != EmployeeInformationType.ACAPremiumShare ? ListTemplate : NumberTemplate;
        }
    }
}
