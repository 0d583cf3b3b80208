using System.Collections.Generic;
using System.Windows.Forms;

namespace PRUtility
{
    /// <summary>
    /// This interface defines the contract for a UserControl that can be a STO Binding Navigator extension.
    /// </summary>
    public interface ISTOBindingNavigatorExtension
    {
        /// <summary>
        /// Returns a list of combo box lookup values.
        /// </summary>
        List<string> LookupDisplayMembers();
        /// <summary>
        /// Returns a list of combo box lookup value types as to whether the value appended is a term or a phrase.
        /// </summary>
        /// <returns></returns>
        Dictionary<string, STOBindingNavigator.LookupSeparators> LookupDisplaySeparators();
        /// <summary>
        /// Returns a string value indicating the DataGridViewColumn value member.
        /// </summary>
        string LookupValueMember();
        /// <summary>
        /// Returns a boolean value indicating whether or not we should show the lookup.
        /// </summary>
        bool ShowLookupCombo();

        /// <summary>
        /// Returns a boolean value indicating whether or not we should show the lookup sort button.
        /// </summary>
        /// <returns></returns>
        bool ShowLookupComboSortBtn();

        /// <summary>
        /// Returns a DialogState enumeration when the Sort By Button is clicked.
        /// </summary>
        /// <returns></returns>
        DialogResult LookupComboSortBtnClicked();

        /// <summary>
        /// Returns a string value that defines the SortDirection of the newly assigned Source of the lookup combo.
        /// </summary>
        /// <returns></returns>
        string LookupSortDirection();

        /// <summary>
        /// Returns a string value that describes what the suppressed data source contains
        /// </summary>
        /// <returns></returns>
        string LookupLabel();

        /// <summary>
        /// Returns a boolean value indicating whether or not we should show the find button.
        /// </summary>
        bool ShowFindButton();
        /// <summary>
        /// Launches the find dialog I.E. the field search dialog.
        /// </summary>
        DialogResult LaunchFind(out object key);
        /// <summary>
        /// Returns a boolean value indicating whether or not we should show the attachment button.
        /// </summary>
        bool ShowAttachmentsButton();
        /// <summary>
        /// Returns a boolean value indicating whether or not we should show the custom field button.
        /// </summary>
        bool ShowCustomFieldsButton();
        /// <summary>
        /// Returns a boolean value indicating whether or not an attachment exists for the currently selected key.
        /// </summary>
        /// <returns></returns>
        bool AttachmentsExists();
        /// <summary>
        /// Launches the attachments I.E. the OLE object attachments wizard.
        /// </summary>
        void LaunchAttachments();
        /// <summary>
        /// Launches the custom fields dialog.
        /// </summary>
        void LaunchCustomFields();
    }
}
