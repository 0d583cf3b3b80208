/*
 * Code-behind whose constructor only calls InitializeComponent to build the control from its
 * paired XAML markup, which may use Telerik controls; it adds no logic.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System;
using Telerik.Windows.Controls;

namespace Sage.CRE300.AccountingUI.Setup
{
    /// <summary>
    /// Interaction logic for SetupTiledContentView.xaml
    /// </summary>
    public partial class SetupTiledContentView : UserControl
    {
        public SetupTiledContentView()
        {
            this.InitializeComponent();
        }
    }
}
