/*
 * Masks an Entry as five characters, a dash, then three more while the user types. It re-inserts
 * the dash on each TextChanged and caps the text at nine characters.
 */
namespace CynoTo.Behaviors
{
    class CepBehavior : Behavior<Entry>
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
                { 5, '-' }
            };

            // Nine is the full masked length, so a tenth character is dropped, and that assignment
            // fires TextChanged again for the shorter text.
            if (text.Length > 9)
            {
                entry.Text = text.Remove(text.Length - 1); // remove last char
                return;
            }
            else
            {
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

            // Writing only when the text changed stops the handler from re-entering itself
            // forever; typing "123456" becomes "12345-6".
            if (entry.Text != text)
            {
                entry.Text = text;
            }
        }
    }
}
