using System.Windows.Forms;
using Sage.AOF;

namespace Sage.Windows.Forms
{
    /// <summary>
    /// Why a wizard page is being left.
    /// </summary>
    public enum ElementDeactivationDirection
    {
        Previous,
        Next,
        Finish
    }

    /// <summary>
    /// A page (element) of a wizard: it gets the wizard's working set and the host calls its lifecycle in order.
    /// </summary>
    public class UIElementsBase : UserControl
    {
        private readonly object _workingSet;

        public UIElementsBase()
        {
        }

        public UIElementsBase(object workingSet)
        {
            _workingSet = workingSet;
        }

        public WorkingSet WorkingSetReference()
        {
            return _workingSet as WorkingSet;
        }

        public object WorkingSetReferenceAsObject
        {
            get { return _workingSet; }
        }

        /// <summary>
        /// The page's title, shown by the host.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Once, when the host has built all pages.
        /// </summary>
        public virtual bool OnOneTimeInitialization()
        {
            return true;
        }

        /// <summary>
        /// Once, before the page shows the first time.
        /// </summary>
        public virtual bool OnOneTimePreActivate()
        {
            return true;
        }

        public virtual bool OnElementActivate()
        {
            return true;
        }

        /// <summary>
        /// The page is left; false keeps it.
        /// </summary>
        public virtual bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            return true;
        }
    }
}
