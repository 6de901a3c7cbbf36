namespace Ocx11
{
    /// <summary>A list item with the text shown and the value it stands for.</summary>
    public class CboItem
    {
        public CboItem(string text, object item)
        {
            Text = text;
            Item = item;
        }

        public string Text { get; set; }

        public object Item { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
