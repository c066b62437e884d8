/*
 * Formats an Entry as a CPF or CNPJ mask while typing. Up to 14 characters gets separators at 3, 7
 * and 11, 15 to 18 characters gets separators at 2, 6, 10 and 15, and longer text loses its last
 * character. Both mask paths first pass the text through FormatHelper.GetNumbers, then re-insert
 * separators and write back only when the result differs.
 */
using CynoTo.Helpers;

namespace CynoTo.Behaviors
{
    class CpfBehavior : Behavior<Entry>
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

            Dictionary<int, char> dictionary = new Dictionary<int, char>();

            // Fourteen is the full CPF mask length, so one more character moves the text to the
            // CNPJ layout.
            if (text.Length <= 14)
            {
                text = FormatHelper.GetNumbers(text);
                dictionary = new Dictionary<int, char>
                {
                    { 3, '.' },
                    { 7, '.' },
                    { 11, '-' }
                };
            }
            else if (text.Length <= 18)
            {
                text = FormatHelper.GetNumbers(text);
                dictionary = new Dictionary<int, char>
                {
                    { 2, '.' },
                    { 6, '.' },
                    { 10, '/' },
                    { 15, '-' }
                };
            }
            else
            {
                entry.Text = text.Remove(text.Length - 1); // remove last char
                return;
            }

            // Keys run in ascending order, so each position already counts the separators inserted
            // before it: if GetNumbers yields 12345678901, the result is 123.456.789-01.
            foreach (var key in dictionary.Keys)
            {
                if (text.Length >= key + 1)
                {
                    var value = dictionary[key].ToString();
                    if (text.Substring(key, 1) != value)
                        text = text.Insert(key, value);
                }
            }

            if (entry.Text != text)
            {
                entry.Text = text;
            }
        }
    }
}
