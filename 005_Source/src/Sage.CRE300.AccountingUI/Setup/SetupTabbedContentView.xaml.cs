/*
 * Code-behind whose constructor only calls InitializeComponent to build the control from its
 * paired XAML markup; it adds no logic of its own.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System;

namespace Sage.CRE300.AccountingUI.Setup
{
    /// <summary>
    /// Interaction logic for SetupTabbedContentView.xaml
    /// </summary>
    public partial class SetupTabbedContentView : UserControl
    {
        public SetupTabbedContentView()
        {
            this.InitializeComponent();
        }
    }
}
