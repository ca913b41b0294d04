/*
 * Pairs a display name with an integer value; the parameterless constructor leaves them as null
 * and 0.
 */
namespace Branoria.UiComponents
{
    public class ComboBoxItem
    {
        private int val;
        private string name;

        public int Value
        {
            get
            {
                return val;
            }
            set
            {
                this.val = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public ComboBoxItem()
        {
        }

        public ComboBoxItem(string name, int val)
        {
            this.name = name;
            this.val = val;
        }

        public override string ToString()
        {
            // Returns debug text such as name: 'Red', value: 3, so a list that shows its items by
            // ToString displays this text rather than the bare name.
            return string.Format("name: '{0}', value: {1}", this.name, this.val);
        }
    }
}
