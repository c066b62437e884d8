/*
 * Masks an Entry as a phone number with the first two characters in parentheses and a dash whose
 * position depends on length. At 14 characters the dash goes at index 9, shorter text puts it at
 * 8, and text over 14 loses its last character. When the length crosses between the two layouts,
 * the old dash is stripped so the loop can insert it in its new place.
 */
namespace CynoTo.Behaviors
{
    public class PhoneBehavior : Behavior<Entry>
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
                { 0, '(' },
                { 3, ')' }
            };

            if (text.Length > 14)
            {
                entry.Text = text.Remove(text.Length - 1); // remove last char
                return;
            }
            else if (text.Length == 14) // celular
            {
                // Typing into "(11)9999-9999" gives 14 characters with the dash at 8; stripping it
                // and inserting at 9 yields "(11)99999-9999".
                dictionary.Add(9, '-');
                if (text.Length >= 9 && text.Substring(8, 1).Equals("-"))
                {
                    text = text.Replace("-", "");
                }
            }
            else
            {
                // Deleting back to 13 characters leaves the dash at 9, so it is stripped and
                // re-inserted at 8.
                dictionary.Add(8, '-');
                if (text.Length >= 10 && text.Substring(9, 1).Equals("-"))
                {
                    text = text.Replace("-", "");
                }
            }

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
