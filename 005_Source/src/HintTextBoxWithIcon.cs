namespace Sage.CRE300.AccountingUI.CustomControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Defines the HintTextBoxWithIcon class.
    /// </summary>
    public class HintTextBoxWithIcon : TextBox
    {
        #region Constructors & Destructor
        /// <summary>
        ///  Static constructor for the HintTextBoxWithIcon class
        /// </summary>
        static HintTextBoxWithIcon()
        {
            HintTextBoxWithIcon.HintTextProperty = DependencyProperty.Register("HintText", typeof(String), typeof(HintTextBoxWithIcon));
            HintTextBoxWithIcon.HintTextColorProperty = DependencyProperty.Register("HintTextColor", typeof(Brush), typeof(HintTextBoxWithIcon));
            HintTextBoxWithIcon.HasTextProperty = DependencyProperty.Register("HasText", typeof(Boolean), typeof(HintTextBoxWithIcon), new PropertyMetadata());
            HintTextBoxWithIcon.ButtonStyleProperty = DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(HintTextBoxWithIcon), new UIPropertyMetadata(new Style()));
            HintTextBoxWithIcon.IconClickEvent = EventManager.RegisterRoutedEvent("IconClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(HintTextBoxWithIcon));

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(HintTextBoxWithIcon), new FrameworkPropertyMetadata(typeof(HintTextBoxWithIcon)));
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
        ///   A dependency property to set/get the icon's button style.
        /// </summary>
        public static readonly DependencyProperty ButtonStyleProperty;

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

        /// <summary>
        ///   Gets or sets the button's style.
        /// </summary>
        public Style ButtonStyle
        {
            get
            {
                return (Style)GetValue(ButtonStyleProperty);
            }

            set
            {
                SetValue(ButtonStyleProperty, value);
            }
        }

        /// <summary>
        ///   A routed event for the clicking of the icon.
        /// </summary>
        public static readonly RoutedEvent IconClickEvent;

        /// <summary>
        ///   An event called when the icon is clicked.
        /// </summary>
        public event RoutedEventHandler IconClick
        {
            add { AddHandler(HintTextBoxWithIcon.IconClickEvent, value); }
            remove { RemoveHandler(HintTextBoxWithIcon.IconClickEvent, value); }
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

        /// <summary>
        ///   Called when the style template is applied to the control.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Hook up the icon border to support the clicking of the icon
            Border iconBorder = GetTemplateChild("PART_IconBorder") as Border;

            if (iconBorder != null)
            {
                iconBorder.MouseLeftButtonDown += new MouseButtonEventHandler(IconBorder_MouseLeftButtonDown);
            }

            // Get the button in the text box
            Button selectAllButton = GetTemplateChild("PART_Button") as Button;

            if (selectAllButton != null)
            {
                selectAllButton.Click += new RoutedEventHandler(bt_Click);
            }
        }

        /// <summary>
        ///   Called when the button in the text box is clicked.
        /// </summary>
        /// <param name="sender">The button</param>
        /// <param name="e">The event information</param>
        private void bt_Click(object sender, RoutedEventArgs e)
        {
            RaiseIconClickEvent();
        }
     
        /// <summary>
        ///   Called when the icon's border is clicked and is used to raise an event.
        /// </summary>
        /// <param name="sender">The border</param>
        /// <param name="e">The event data for the action</param>
        private void IconBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            RaiseIconClickEvent();
        }

        /// <summary>
        ///   Called to raise the icon clicked event.
        /// </summary>
        private void RaiseIconClickEvent()
        {
            RoutedEventArgs clickedArgs = new RoutedEventArgs(HintTextBoxWithIcon.IconClickEvent);
            this.RaiseEvent(clickedArgs);
        }   
        #endregion
    }
}
