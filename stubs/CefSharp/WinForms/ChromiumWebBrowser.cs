using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using CefSharp.WinForms.Internals;

namespace CefSharp.WinForms
{
    /// <summary>
    /// Stand-in for CefSharp's WinForms browser. It renders no HTML: Load asks the registered
    /// scheme's handler for the page (synchronously, so the page is there when Load returns) and
    /// keeps its address, mime type and body; the control shows the address. Objects given to
    /// RegisterJsObject are kept for a caller standing in for page script, and scripts given to
    /// ExecuteScriptAsync are kept in order, not run.
    /// </summary>
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly object loadSync = new object();
        private readonly object scriptSync = new object();
        private readonly StandInBrowser browser = new StandInBrowser();
        private readonly Dictionary<string, BoundObject> boundObjects = new Dictionary<string, BoundObject>();
        private readonly List<string> scripts = new List<string>();
        private volatile Page page;

        public ChromiumWebBrowser(string address)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            page = Page.Empty(address);
            Load(address);
        }

        /// <summary>The address last loaded.</summary>
        public string Address
        {
            get { return page.Address; }
        }

        /// <summary>The mime type of the page last loaded; null for an empty page.</summary>
        public string MimeType
        {
            get { return page.MimeType; }
        }

        /// <summary>The body of the page last loaded; empty for an empty page.</summary>
        public byte[] Body
        {
            get { return (byte[])page.Body.Clone(); }
        }

        /// <summary>Scripts given to ExecuteScriptAsync, oldest first.</summary>
        public IReadOnlyList<string> ExecutedScripts
        {
            get
            {
                lock (scriptSync)
                {
                    return scripts.ToArray();
                }
            }
        }

        public IContextMenuHandler MenuHandler { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        /// <summary>
        /// Loads <paramref name="url"/> through its scheme's handler and returns once the page is read.
        /// An address whose scheme is not registered, or whose handler declines, gives an empty page.
        /// </summary>
        public void Load(string url)
        {
            lock (loadSync)
            {
                browser.Url = url;
                page = PageLoader.Load(url, browser, browser);
            }
            this.InvokeOnUiThreadIfRequired(Invalidate);
        }

        public void Reload()
        {
            Load(Address);
        }

        /// <summary>
        /// Makes the public methods of <paramref name="objectToBind"/> reachable as
        /// <paramref name="name"/>, without those marked [JavascriptIgnore]; method names start with
        /// a lower-case letter when <paramref name="camelCaseJavascriptNames"/> (CefSharp's default).
        /// As in CefSharp, the browser is created with the control's window handle, and an object
        /// registered after that is refused.
        /// </summary>
        public void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (objectToBind == null)
            {
                throw new ArgumentNullException("objectToBind");
            }
            if (IsHandleCreated)
            {
                throw new InvalidOperationException("The browser was created with the control's window: objects are registered before that.");
            }
            lock (boundObjects)
            {
                boundObjects[name] = new BoundObject(objectToBind, camelCaseJavascriptNames);
            }
        }

        /// <summary>The object registered as <paramref name="name"/>, or null.</summary>
        public object GetBoundObject(string name)
        {
            var bound = FindBound(name);
            return bound == null ? null : bound.Target;
        }

        /// <summary>The method names page script sees on the object registered as <paramref name="name"/>.</summary>
        public IReadOnlyList<string> GetBoundMethodNames(string name)
        {
            var bound = Bound(name);
            return bound.Methods().Select(bound.JavascriptName).Distinct().ToArray();
        }

        /// <summary>
        /// Calls <paramref name="name"/>.<paramref name="method"/>(<paramref name="args"/>) as page
        /// script would: by its script name, with as many arguments as it takes, each converted to the
        /// parameter's type. Returns what the method returns.
        /// </summary>
        public object CallBoundMethod(string name, string method, params object[] args)
        {
            args = args ?? new object[0];
            var bound = Bound(name);
            var target = bound.Methods().FirstOrDefault(m =>
                bound.JavascriptName(m) == method && m.GetParameters().Length == args.Length);
            if (target == null)
            {
                throw new MissingMethodException(name + "." + method + " with " + args.Length + " argument(s) is not bound");
            }
            var parameters = target.GetParameters();
            var converted = new object[args.Length];
            for (var i = 0; i < args.Length; i++)
            {
                converted[i] = Convert(args[i], parameters[i].ParameterType);
            }
            try
            {
                return target.Invoke(bound.Target, converted);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Keeps <paramref name="script"/>; nothing runs it.</summary>
        public void ExecuteScriptAsync(string script)
        {
            lock (scriptSync)
            {
                scripts.Add(script);
            }
        }

        /// <summary>
        /// Keeps the call <c>methodName(arg, ...)</c> as CefSharp writes it: strings single-quoted and
        /// escaped, numbers in invariant form, booleans as true/false, null as null.
        /// </summary>
        public void ExecuteScriptAsync(string methodName, params object[] args)
        {
            ExecuteScriptAsync(ScriptForCall(methodName, args));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var shown = page;
            var status = shown.MimeType == null
                ? "(empty page)"
                : shown.MimeType + ", " + shown.Body.Length.ToString(CultureInfo.InvariantCulture) + " bytes";
            using (var brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(shown.Address ?? string.Empty, Font, brush, new PointF(4, 4));
                e.Graphics.DrawString(status, Font, brush, new PointF(4, 8 + Font.Height));
            }
        }

        internal static string ScriptForCall(string methodName, object[] args)
        {
            var script = new StringBuilder(methodName).Append('(');
            if (args != null)
            {
                for (var i = 0; i < args.Length; i++)
                {
                    if (i > 0)
                    {
                        script.Append(", ");
                    }
                    var arg = args[i];
                    if (arg == null)
                    {
                        script.Append("null");
                    }
                    else if (arg is bool)
                    {
                        script.Append((bool)arg ? "true" : "false");
                    }
                    else if (IsNumber(arg))
                    {
                        script.Append(System.Convert.ToString(arg, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        script.Append('\'').Append(EncodeScriptParam(arg.ToString())).Append('\'');
                    }
                }
            }
            return script.Append(");").ToString();
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is uint || value is long || value is ulong || value is short
                || value is ushort || value is byte || value is sbyte || value is float || value is double
                || value is decimal;
        }

        private static string EncodeScriptParam(string value)
        {
            return value.Replace("\\", "\\\\")
                .Replace("'", "\\'")
                .Replace("\t", "\\t")
                .Replace("\r", "\\r")
                .Replace("\n", "\\n");
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            return System.Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
        }

        private BoundObject FindBound(string name)
        {
            lock (boundObjects)
            {
                BoundObject bound;
                return name != null && boundObjects.TryGetValue(name, out bound) ? bound : null;
            }
        }

        private BoundObject Bound(string name)
        {
            var bound = FindBound(name);
            if (bound == null)
            {
                throw new KeyNotFoundException("No object is registered as " + name);
            }
            return bound;
        }

        private sealed class BoundObject
        {
            private readonly bool camelCase;

            public BoundObject(object target, bool camelCase)
            {
                Target = target;
                this.camelCase = camelCase;
            }

            public object Target { get; private set; }

            /// <summary>Public instance methods page script reaches (not Object's, not [JavascriptIgnore]).</summary>
            public IEnumerable<MethodInfo> Methods()
            {
                return Target.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .Where(m => !m.IsSpecialName
                        && m.DeclaringType != typeof(object)
                        && !m.IsDefined(typeof(JavascriptIgnoreAttribute), true));
            }

            public string JavascriptName(MethodInfo method)
            {
                var name = method.Name;
                return camelCase ? char.ToLowerInvariant(name[0]) + name.Substring(1) : name;
            }
        }
    }
}
