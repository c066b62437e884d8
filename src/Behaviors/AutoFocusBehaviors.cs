/*
 * Moves focus when the user completes an Entry, jumping indexStep children ahead among its parent
 * Grid's children. Attaching adds the Completed handler and detaching removes it.
 */
using CynoTo.Helpers;

namespace CynoTo.Behaviors
{
    public class AutoFocusBehaviors : Behavior<Entry>
    {
        public int indexStep { get; set; }
        protected override void OnAttachedTo(Entry entry)
        {
            entry.Completed += OnEntryCompleted;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.Completed -= OnEntryCompleted;
            base.OnDetachingFrom(entry);
        }

        void OnEntryCompleted(object sender, EventArgs args)
        {
            var currentEntry = sender as Entry;

            IList<IView> controls = (currentEntry.Parent as Grid).Children;
            var actualIndex = controls.IndexOf(currentEntry);

            // Past the end it goes to child 1: with 5 children, index 3 and step 2 give 5, so
            // focus goes to child 1. The parent must be a Grid.
            var nextIndex = actualIndex + indexStep >= controls.Count() ? 1 : actualIndex + indexStep;
            controls.ElementAt(nextIndex)?.Focus();
        }
    }
}
