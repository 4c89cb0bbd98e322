/*
 * Event data that carries one string, set by the constructor.
 */
using System;

namespace App.Resources
{
    public class TextEventArgs : EventArgs
    {
        public string Text;
        public TextEventArgs(string text)
        {
            Text = text;
        }
    }
}
