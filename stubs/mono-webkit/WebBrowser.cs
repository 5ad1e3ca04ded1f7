// Stands in for a browser engine. Mono's System.Windows.Forms.WebBrowser asks Mono.WebBrowser's Manager
// for an engine; with MONO_BROWSER_ENGINE=webkit the Manager loads the assembly "mono-webkit" (this one,
// which must lie in the exe's folder) and creates Mono.WebKit.WebBrowser. This engine draws nothing and
// loads no page: it raises the navigation events a real engine raises, through the UI thread's message
// loop, and gives a document whose body takes a style (the program sets its zoom through Body.Style).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
	public class WebBrowser : IWebBrowser, INavigation
	{
		SynchronizationContext ui;             // the UI thread's, kept in Load; every event goes through it
		int generation;                        // the newest navigation's number; steps of older ones do nothing
		readonly List<string> history = new List<string> ();
		int current = -1;
		IDocument document = Dom.NewDocument ("about:blank");
		LoadFinishedEventHandler loadFinished;
		bool blankRaised;

		public bool Load (IntPtr handle, int width, int height)
		{
			ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext ();
			Initialized = true;
			return true;                       // with false WinForms subscribes to no event at all
		}

		public void Shutdown () { generation++; Initialized = false; }
		public void FocusIn (FocusOption focus) { }
		public void FocusOut () { }
		public void Activate () { }
		public void Deactivate () { }
		public void Resize (int width, int height) { }
		public void Render (byte[] data) { }
		public void Render (string html) { }
		public void Render (string html, string uri, string contentType) { }
		public void ExecuteScript (string script) { }

		public bool Initialized { get; private set; }
		public bool Offline { get; set; }
		public IDocument Document { get { return document; } }
		public IWindow Window { get { return Dom.NewWindow (document); } }
		public INavigation Navigation { get { return this; } }

		// WinForms maps LoadStarted to Navigating, LoadCommited to Navigated, LoadFinished to DocumentCompleted.
		public event LoadStartedEventHandler LoadStarted;
		public event LoadCommitedEventHandler LoadCommited;
		public event LoadFinishedEventHandler LoadFinished {
			add {
				loadFinished += value;
				// A real engine holds about:blank from the start; WinForms gives out a Document only after a
				// LoadFinished, so one is raised as WinForms subscribes (its DocumentCompleted has no handler yet).
				if (!blankRaised) {
					blankRaised = true;
					value (this, new LoadFinishedEventArgs ("about:blank"));
				}
			}
			remove { loadFinished -= value; }
		}
		// Never raised: no page is shown, so nothing is clicked, typed, alerted or progresses.
		public event ProgressChangedEventHandler ProgressChanged;
		public event StatusChangedEventHandler StatusChanged;
		public event SecurityChangedEventHandler SecurityChanged;
		public event ContextMenuEventHandler ContextMenuShown;
		public event NavigationRequestedEventHandler NavigationRequested;
		public event CreateNewWindowEventHandler CreateNewWindow;
		public event AlertEventHandler Alert;
		public event EventHandler Focus;
		public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick,
			MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;

		// INavigation: every WinForms Navigate overload calls Go (string).
		public void Go (string url) { Go (url, LoadFlags.None); }
		public void Go (string url, LoadFlags flags)
		{
			url = Normalize (url);
			if ((flags & LoadFlags.ReplaceHistory) == 0 || current < 0)
				current++;
			history.RemoveRange (current, history.Count - current);
			history.Add (url);
			Start (url);
		}
		public void Go (int index) { Go (index, false); }
		public void Go (int index, bool relative)
		{
			int to = relative ? current + index : index;
			if (to >= 0 && to < history.Count)
				Start (history [current = to]);
		}
		public bool CanGoBack { get { return current > 0; } }
		public bool CanGoForward { get { return current < history.Count - 1; } }
		public int HistoryCount { get { return history.Count; } }
		public bool Back () { if (!CanGoBack) return false; Go (-1, true); return true; }
		public bool Forward () { if (!CanGoForward) return false; Go (1, true); return true; }
		public void Home () { Go ("about:blank"); }
		public void Reload () { Reload (ReloadOption.None); }
		public void Reload (ReloadOption option) { Start (current >= 0 ? history [current] : "about:blank"); }
		public void Stop () { generation++; }

		// WinForms does new Uri (url) on each event, and Mono's Uri reads "localhost:8080/x" as a URL
		// of scheme "localhost"; so a URL without a scheme of its own gets http:// in front.
		static readonly string[] KeptAsIs = { "about:", "file:", "data:", "javascript:", "mailto:" };
		static string Normalize (string url)
		{
			if (string.IsNullOrEmpty (url))
				return "about:blank";
			if (url.Contains ("://") || Array.Exists (KeptAsIs, k => url.StartsWith (k, StringComparison.OrdinalIgnoreCase)))
				return url;
			return "http://" + url;
		}

		// A navigation is posted, never raised inside Go; each step runs on its own message-loop turn and
		// posts the next; a newer navigation (or Stop) makes what is left of an older one do nothing.
		void Start (string url)
		{
			int g = ++generation;
			ui.Post (_ => Step (g, 0, url), null);
		}

		void Step (int g, int step, string url)
		{
			if (g != generation)
				return;
			switch (step) {
			case 0:
				var started = new LoadStartedEventArgs (url, "");
				LoadStarted?.Invoke (this, started);
				if (started.Cancel)
					return;
				break;
			case 1:
				// The page is there: a fresh document, and a LoadFinished before LoadCommited so that
				// Navigated handlers find a Document. Its empty address makes WinForms stop (new Uri ("")
				// throws) after it has marked the document ready and before it raises DocumentCompleted,
				// which comes with the last step, after Navigated, as with a real engine.
				document = Dom.NewDocument (url);
				try { loadFinished?.Invoke (this, new LoadFinishedEventArgs ("")); } catch (UriFormatException) { }
				break;
			case 2:
				LoadCommited?.Invoke (this, new LoadCommitedEventArgs (url));
				break;
			default:
				loadFinished?.Invoke (this, new LoadFinishedEventArgs (url));
				return;
			}
			if (g == generation)
				ui.Post (_ => Step (g, step + 1, url), null);
		}
	}

	// One proxy answers every DOM interface: a property keeps what was set on it (so the body keeps its
	// style), a few are set here (Body, Url, TagName, Document), and every other member answers an empty value.
	class Dom : RealProxy
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		Dom (Type type) : base (type) { }

		public static IDocument NewDocument (string url)
		{
			Dom doc = new Dom (typeof (IDocument)), body = new Dom (typeof (IElement));
			body.values ["TagName"] = "BODY";
			body.values ["Owner"] = doc.GetTransparentProxy ();
			doc.values ["Url"] = url;
			doc.values ["Body"] = body.GetTransparentProxy ();
			return (IDocument) doc.GetTransparentProxy ();
		}

		public static IWindow NewWindow (IDocument document)
		{
			Dom window = new Dom (typeof (IWindow));
			window.values ["Document"] = document;
			return (IWindow) window.GetTransparentProxy ();
		}

		public override IMessage Invoke (IMessage msg)
		{
			var call = (IMethodCallMessage) msg;
			string name = call.MethodName;
			object[] args = call.Args;
			object result;
			if (name == "Equals" && args.Length == 1)
				result = ReferenceEquals (GetTransparentProxy (), args [0]);
			else if (name == "GetHashCode" && args.Length == 0)
				result = RuntimeHelpers.GetHashCode (this);
			else if (name == "ToString" && args.Length == 0)
				result = GetProxiedType ().Name;
			else if (name.StartsWith ("set_") && args.Length == 1) {
				values [name.Substring (4)] = args [0];
				result = null;
			} else if (!(name.StartsWith ("get_") && args.Length == 0 && values.TryGetValue (name.Substring (4), out result)))
				result = Empty (((MethodInfo) call.MethodBase).ReturnType);
			return new ReturnMessage (result, null, 0, call.LogicalCallContext, call);
		}

		static object Empty (Type type)
		{
			if (type == typeof (string))
				return "";
			return type.IsValueType && type != typeof (void) ? Activator.CreateInstance (type) : null;
		}
	}
}
