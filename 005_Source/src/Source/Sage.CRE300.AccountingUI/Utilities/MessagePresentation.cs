/*
 * Implements the question prompt as a modal Yes/No message box with a fixed caption, returning
 * true only when Yes is clicked.
 */
using Sage.CRE300.AcctgInfrastructure.Interfaces;
using System.Windows;

namespace Sage.CRE300.AccountingUI.Utilities
{
    class MessagePresentation : IMessagePresentation
    {
        public bool AskQuestion(string questionText)
        {
            return MessageBox.Show(questionText, "Sage Exchange", 
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}
