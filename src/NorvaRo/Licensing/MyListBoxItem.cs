/*
 * Pairs a color with a message text, both freely settable, so a list entry can be drawn in its own
 * color; it does no validation.
 */
using System.Drawing;

namespace NorvaRo.Licensing
{
    public class MyListBoxItem
    {
        private Color itemColor;
        private string message;
        public MyListBoxItem(Color color, string text)
        {
            ItemColor = color;
            Message = text;
        }

        public Color ItemColor
        {
            get { return itemColor; }
            set { itemColor = value; }
        }
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
