// Stand-in for the mshtml interop types (Internet Explorer's document model behind WebBrowser),
// which no package registry serves: only the members that UninstallReason calls. On Windows the
// browser hands out the real COM objects; Mono's WebBrowser has no document, so nothing here
// is ever given one.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }
    }

    public interface IHTMLElementCollection
    {
        /// <summary>The element whose id or name is name (the index-th of several).</summary>
        object item(object name, object index);
    }

    public interface IHTMLElement2
    {
        /// <summary>Calls pdisp's default method when the event (e.g. "onclick") fires.</summary>
        bool attachEvent(string @event, object pdisp);
    }

    public interface HTMLButtonElement
    {
    }
}
