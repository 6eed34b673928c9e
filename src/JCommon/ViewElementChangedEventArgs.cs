/*
 * Wraps the changed view element so change event handlers receive it.
 */
namespace JCommon
{
    using System;

    public class ViewElementChangedEventArgs : EventArgs
    {
        public object Element { get; set; }
        public ViewElementChangedEventArgs(object element)
        {
            this.Element = element;
        }
    }
}
