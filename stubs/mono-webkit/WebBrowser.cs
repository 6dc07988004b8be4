// Stand-in for a browser engine, which Debian does not ship: Mono's WebBrowser control loads this class
// when MONO_BROWSER_ENGINE=webkit. It fetches pages over HTTP, reads their body and links, and runs no
// JavaScript: a script it is asked to run is written to standard output. What Form1 does not reach is left out.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
	public class WebBrowser : IWebBrowser, INavigation
	{
		SynchronizationContext ui;
		int navigations;

		public bool Load(IntPtr handle, int width, int height)
		{
			ui = SynchronizationContext.Current;
			return Initialized = true;
		}

		/// <summary>
		/// Fetches the page now and, as a browser does, reports its loading later, on the UI thread, unless
		/// another navigation has begun since.
		/// </summary>
		public void Go(string url)
		{
			// The page is downloaded here, blocking the caller until it arrives, and a failed
			// request throws out of Go; a browser engine loads in the background and returns at
			// once.
			string html = new WebClient().DownloadString(url);
			int navigation = ++navigations;
			ui.Post(delegate {
				if (navigation != navigations)
					return;
				Document = new Page(url, html);
				LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
				LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
				LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
			}, null);
		}

		public void Go(string url, LoadFlags flags) => Go(url);
		public IDocument Document { get; private set; }
		public INavigation Navigation => this;
		public bool Initialized { get; private set; }
		public IWindow Window { get; }
		public bool Offline { get; set; }
		public bool CanGoBack { get; }
		public bool CanGoForward { get; }
		public int HistoryCount { get; }
		public void Shutdown() { }
		public void FocusIn(FocusOption focus) { }
		public void FocusOut() { }
		public void Activate() { }
		public void Deactivate() { }
		public void Resize(int width, int height) { }
		public void Render(byte[] data) => throw new NotSupportedException();
		public void Render(string html) => throw new NotSupportedException();
		public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
		public void ExecuteScript(string script) => throw new NotSupportedException();
		public bool Back() => throw new NotSupportedException();
		public bool Forward() => throw new NotSupportedException();
		public void Home() => throw new NotSupportedException();
		public void Reload() => throw new NotSupportedException();
		public void Reload(ReloadOption option) => throw new NotSupportedException();
		/// <summary>
		/// Stop does nothing: a load that Go has already posted still replaces Document and raises
		/// its events, whereas a browser engine cancels the pending navigation.
		/// </summary>
		public void Stop() { }
		public void Go(int offset) => throw new NotSupportedException();
		public void Go(int offset, bool relative) => throw new NotSupportedException();
		public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
		public event EventHandler Focus;
		public event CreateNewWindowEventHandler CreateNewWindow;
		public event AlertEventHandler Alert;
		public event LoadStartedEventHandler LoadStarted;
		public event LoadCommitedEventHandler LoadCommited;
		public event ProgressChangedEventHandler ProgressChanged;
		public event LoadFinishedEventHandler LoadFinished;
		public event StatusChangedEventHandler StatusChanged;
		public event SecurityChangedEventHandler SecurityChanged;
		public event ContextMenuEventHandler ContextMenuShown;
		public event NavigationRequestedEventHandler NavigationRequested;
	}

	/// <summary>
	/// The members of a DOM node that neither a page nor an element here uses.
	/// </summary>
	public abstract class Node : INode
	{
		public INode InsertBefore(INode child, INode refChild) => throw new NotSupportedException();
		public INode ReplaceChild(INode child, INode oldChild) => throw new NotSupportedException();
		public INode RemoveChild(INode child) => throw new NotSupportedException();
		public INode AppendChild(INode child) => throw new NotSupportedException();
		public void FireEvent(string name) => throw new NotSupportedException();
		public void AttachEventHandler(string name, EventHandler handler) => throw new NotSupportedException();
		public void DetachEventHandler(string name, EventHandler handler) => throw new NotSupportedException();
		public void AttachEventHandler(string name, Delegate handler) => throw new NotSupportedException();
		public void DetachEventHandler(string name, Delegate handler) => throw new NotSupportedException();
		public IAttributeCollection Attributes { get; }
		public INodeList ChildNodes { get; }
		public INode FirstChild { get; }
		public INode LastChild { get; }
		public string LocalName { get; }
		public INode Next { get; }
		public IDocument Owner { get; }
		public INode Parent { get; }
		public INode Previous { get; }
		public NodeType Type { get; }
		public string Value { get; set; }
		public IntPtr AccessibleObject { get; }
		public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
	}

	public class Page : Node, IDocument
	{
		const RegexOptions html = RegexOptions.Singleline | RegexOptions.IgnoreCase;

		public Page(string url, string markup)
		{
			Url = url;
			// Body is cut from the text by a greedy pattern rather than parsed, so markup without
			// body tags yields an element with empty HTML and null text, where an HTML parser
			// always makes a body.
			Body = new Element(Regex.Match(markup, "<body[^>]*>(.*)</body>", html));
			// Every a element with a closing tag is listed, with or without href; a browser's
			// links collection holds only a and area elements that have an href.
			foreach (Match link in Regex.Matches(markup, @"<a\b[^>]*>(.*?)</a>", html))
				Links.Add(new Element(link));
		}

		public string Url { get; }
		public IElement Body { get; }
		public IElementCollection Links { get; } = new Elements();

		public string InvokeScript(string script)
		{
			Console.WriteLine(script);
			return null;
		}

		public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
		public IElement CreateElement(string tagName) => throw new NotSupportedException();
		public IElement GetElementById(string id) => throw new NotSupportedException();
		public IElement GetElement(int x, int y) => throw new NotSupportedException();
		public IElementCollection GetElementsByTagName(string name) => throw new NotSupportedException();
		public void Write(string text) => throw new NotSupportedException();
		public IElement Active { get; }
		public string ActiveLinkColor { get; set; }
		public IElementCollection Anchors { get; }
		public IElementCollection Applets { get; }
		public string Background { get; set; }
		public string BackColor { get; set; }
		public string Charset { get; set; }
		public string Cookie { get; set; }
		public IElement DocumentElement { get; }
		public IDocumentType DocType { get; }
		public string Domain { get; }
		public string ForeColor { get; set; }
		public IElementCollection Forms { get; }
		public IElementCollection Images { get; }
		public IDOMImplementation Implementation { get; }
		public string LinkColor { get; set; }
		public IStylesheetList Stylesheets { get; }
		public string Title { get; set; }
		public string VisitedLinkColor { get; set; }
		public IWindow Window { get; }
		public event EventHandler LoadStopped;
	}

	/// <summary>
	/// An element as its markup reads: the whole of it, what lies between its tags, and that without tags.
	/// </summary>
	public class Element : Node, IElement
	{
		public Element(Match markup)
		{
			OuterHTML = markup.Value;
			InnerHTML = markup.Groups[1].Value;
			InnerText = WebUtility.HtmlDecode(Regex.Replace(InnerHTML, "<[^>]*>", ""));
			// As the browser gives it, an element without text has none.
			if (InnerText == "")
				InnerText = null;
		}

		public string InnerText { get; set; }
		public string InnerHTML { get; set; }
		public string OuterHTML { get; set; }
		public IElement AppendChild(IElement child) => throw new NotSupportedException();
		public void Blur() => throw new NotSupportedException();
		public void Focus() => throw new NotSupportedException();
		public bool HasAttribute(string name) => throw new NotSupportedException();
		public string GetAttribute(string name) => throw new NotSupportedException();
		public IElementCollection GetElementsByTagName(string name) => throw new NotSupportedException();
		public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
		public void SetAttribute(string name, string value) => throw new NotSupportedException();
		public IElementCollection All { get; }
		public IElementCollection Children { get; }
		public int ClientWidth { get; }
		public int ClientHeight { get; }
		public int ScrollHeight { get; }
		public int ScrollWidth { get; }
		public int ScrollLeft { get; set; }
		public int ScrollTop { get; set; }
		public int OffsetHeight { get; }
		public int OffsetWidth { get; }
		public int OffsetLeft { get; }
		public int OffsetTop { get; }
		public IElement OffsetParent { get; }
		public string OuterText { get; set; }
		public string Style { get; set; }
		public int TabIndex { get; set; }
		public string TagName { get; }
		public bool Disabled { get; set; }
		public Stream ContentStream { get; }
	}

	public class Elements : ArrayList, IElementCollection
	{
		public new IElement this[int index] { get => (IElement)base[index]; set => base[index] = value; }
		INode INodeList.this[int index] { get => this[index]; set => base[index] = value; }
	}
}
