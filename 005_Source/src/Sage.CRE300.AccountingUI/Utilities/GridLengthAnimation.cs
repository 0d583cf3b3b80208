/*
 * Animates a GridLength-typed property by straight-line interpolation between its From and To
 * values. WPF calls GetCurrentValue as the clock advances. It reads only the numeric Value of each
 * end point and always returns a pixel length, so star or auto units on From or To are not kept.
 * From and To are dependency properties, so they are copied when the Freezable is cloned through
 * CreateInstanceCore.
 */
using System.Windows;
using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;

namespace Sage.CRE300.AccountingUI
{
    internal class GridLengthAnimation : AnimationTimeline
    {
        public static readonly DependencyProperty FromProperty;
        public static readonly DependencyProperty ToProperty;

        public override System.Type TargetPropertyType
        {
            get { return typeof (GridLength); }
        }

        /// <summary>
        /// Freezable cloning calls this to get the blank instance that the copied From and To
        /// values are written into.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new GridLengthAnimation();
        }

        static GridLengthAnimation()
        {
            GridLengthAnimation.FromProperty = DependencyProperty.Register("From", typeof (GridLength), typeof (GridLengthAnimation));
            GridLengthAnimation.ToProperty = DependencyProperty.Register("To", typeof (GridLength), typeof (GridLengthAnimation));
        }

        public GridLength From
        {
            get
            {
                return (GridLength) this.GetValue(GridLengthAnimation.FromProperty);
            }
            set
            {
                this.SetValue(GridLengthAnimation.FromProperty, (object) value);
            }
        }

        public GridLength To
        {
            get
            {
                return (GridLength) this.GetValue(GridLengthAnimation.ToProperty);
            }
            set
            {
                this.SetValue(GridLengthAnimation.ToProperty, (object) value);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="2", Justification = "TODO: Fix This!")]
        public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            double num1 = ((GridLength) this.GetValue(GridLengthAnimation.FromProperty)).Value;
            double num2 = ((GridLength) this.GetValue(GridLengthAnimation.ToProperty)).Value;
            // Both branches give From + progress × (To − From). For example, From 125 and To 0 at
            // progress 0.4 gives 0.6 × 125 + 0 = 75, and From 0 and To 125 gives 0.4 × 125 = 50.
            if (num1 > num2)
                return (object) new GridLength((1.0 - animationClock.CurrentProgress.Value) * (num1 - num2) + num2, GridUnitType.Pixel);
            else
                return (object) new GridLength(animationClock.CurrentProgress.Value * (num2 - num1) + num1, GridUnitType.Pixel);
        }
    }
}
