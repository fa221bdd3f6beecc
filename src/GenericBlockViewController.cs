/*
 * Places a UserControl as a block's content and keeps it reachable with its own type T through
 * Controller. The constructor overloads all chain to the last one. Missing arguments default to an
 * empty title, zero insets and null for both button infos.
 */
using System.Windows.Controls;

namespace ViewKit
{
    public class GenericBlockViewController<T> : BlockViewController where T : UserControl
    {
        public GenericBlockViewController(T controller) : this(null, controller)
        {
        }

        public GenericBlockViewController(string title, T controller) : this(title, controller, new EdgeInsets(0, 0, 0, 0))
        {
        }

        public GenericBlockViewController(T controller, EdgeInsets insets) : this(null, controller, insets)
        {
        }

        public GenericBlockViewController(string title, T controller, EdgeInsets insets) : this(title, controller, insets, null)
        {
        }

        public GenericBlockViewController(string title, T controller, EdgeInsets insets, ButtonInfo buttonInfo) : this(title, controller, insets, buttonInfo, null)
        {
        }

        public GenericBlockViewController(string title, T controller, EdgeInsets insets, ButtonInfo buttonInfo, ButtonInfo closeButtonInfo)
        {
            // A null title becomes an empty string.
            Title = title ?? "";
            Controller = controller;
            // The same instance serves as the typed Controller and as the untyped Content.
            Content = controller;
            Insets = insets;
            ButtonInfo = buttonInfo;
            CloseButtonInfo = closeButtonInfo;
        }

        public T Controller { get; private set; }
    }
}
