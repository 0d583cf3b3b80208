namespace Sage.CRE300.AccountingUI.CustomControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    ///   Defines the HintTextBox class.
    /// </summary>
    public class HintTextBox : TextBox
    {
        #region Constructors & Destructor
        /// <summary>
        ///   Static constructor for the HintTextBox class.
        /// </summary>
        static HintTextBox()
        {
            HintTextBox.HintTextProperty = DependencyProperty.Register("HintText", typeof(String), typeof(HintTextBox));
            HintTextBox.HintTextColorProperty = DependencyProperty.Register("HintTextColor", typeof(Brush), typeof(HintTextBox));
            HintTextBox.HasTextProperty = DependencyProperty.Register("HasText", typeof(Boolean), typeof(HintTextBox), new PropertyMetadata());

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(HintTextBox), new FrameworkPropertyMetadata(typeof(HintTextBox)));
        }
        #endregion

        #region Properties
        /// <summary>
        ///   A dependency property to set/get the text to display when there's no text assigned.
        /// </summary>
        public static readonly DependencyProperty HintTextProperty;

        /// <summary>
        ///   A dependency property to set/get the text display color to display when there's no text assigned.
        /// </summary>
        public static readonly DependencyProperty HintTextColorProperty;

        /// <summary>
        ///   A dependency property to set/get the has text flag.
        /// </summary>
        public static readonly DependencyProperty HasTextProperty;

        /// <summary>
        ///   Gets and sets the hint text displayed when there's no text assigned.
        /// </summary>
        public string HintText
        {
            get 
            { 
                return (string)GetValue(HintTextProperty); 
            }

            set 
            { 
                SetValue(HintTextProperty, value); 
            }
        }

        /// <summary>
        ///   Gets and sets the text display color for the hint text displayed when there's no text assigned.
        /// </summary>
        public Brush HintTextColor
        {
            get
            {
                return (Brush)GetValue(HintTextColorProperty);
            }

            set
            {
                SetValue(HintTextColorProperty, value);
            }
        }

        /// <summary>
        ///   Gets or sets if there's any text in the text box.
        /// </summary>
        public bool HasText
        {
            get
            {
                return (bool)GetValue(HasTextProperty);
            }

            set
            {
                SetValue(HasTextProperty, value);
            }
        }
        #endregion

        #region Event Overrides
        /// <summary>
        ///   Called when the text has changed in the control.
        /// </summary>
        /// <param name="e">The event for the containing text</param>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            HasText = !(Text.Length == 0);
        }
        #endregion
    }
}
