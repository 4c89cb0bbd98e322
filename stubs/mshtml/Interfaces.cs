// Stand-in for the Microsoft.mshtml interop assembly (no registry serves it; Internet Explorer's DOM is not rebuilt): the DOM interfaces the code casts a WebBrowser document to, with the members it calls.
using System.Collections;

namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
        IHTMLWindow2 parentWindow { get; }
        IHTMLElementCollection all { get; }
    }

    public interface IHTMLDocument5
    {
        string compatMode { get; }
    }

    public interface IHTMLWindow2
    {
        void scroll(int x, int y);
    }

    public interface IHTMLElement
    {
        string tagName { get; }
        IHTMLElement parentElement { get; }
        IHTMLStyle style { get; }
    }

    public interface IHTMLElement2
    {
    }

    public interface IHTMLStyle
    {
        string border { get; set; }
        string cursor { get; set; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
    }
}
