using System;
using System.Runtime.InteropServices;
using mshtml;

namespace HTMLEvents
{
    /// <summary>
    /// Makes a page element's event call a .NET handler: the browser calls the proxy's default
    /// (DispId 0) method when the event fires, and the handler gets the element as sender.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class HTMLEventProxy
    {
        private readonly object _element;
        private readonly EventHandler _handler;

        private HTMLEventProxy(object element, EventHandler handler)
        {
            _element = element;
            _handler = handler;
        }

        /// <summary>
        /// Attaches handler to the element's event, e.g. "onclick".
        /// </summary>
        public static HTMLEventProxy Attach(string eventName, object element, EventHandler handler)
        {
            HTMLEventProxy proxy = new HTMLEventProxy(element, handler);
            ((IHTMLElement2)element).attachEvent(eventName, proxy);
            return proxy;
        }

        [DispId(0)]
        public void Invoke()
        {
            _handler(_element, EventArgs.Empty);
        }
    }
}
