/*
 * Masks an Entry as two characters, a slash, two characters, a slash and four characters while
 * typing. It caps the text at ten characters and rewrites it only when a slash had to be inserted.
 */
namespace CynoTo.Behaviors
{
    class DateBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            var entry = sender as Entry;
            var text = entry.Text;

            if (string.IsNullOrWhiteSpace(text))
                return;

            var dictionary = new Dictionary<int, char>
            {
                { 2, '/' },
                { 5, '/' }
            };

            // Ten is the full masked length, so an eleventh character is removed, which raises
            // TextChanged again.
            if (text.Length > 10)
            {
                entry.Text = text.Remove(text.Length - 1); // remove last char
                return;
            }
            else
            {
                // A slash goes in wherever its position holds another character: typing "010"
                // becomes "01/0".
                foreach (var key in dictionary.Keys)
                {
                    if (text.Length >= key + 1)
                    {
                        var value = dictionary[key].ToString();
                        if (text.Substring(key, 1) != value)
                            text = text.Insert(key, value);
                    }
                }
            }

            if (entry.Text != text)
            {
                entry.Text = text;
            }
        }
    }
}
