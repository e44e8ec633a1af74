// Stand-in for the launchpad library (sgLaunchpad): the launchpad is a web page shown in a
// window of the desktop, which asks the desktop's client handlers for values ("SerialNumber",
// "ProductVersion", ...) or to act ("ShowWindow"). Its page is the web server's, not in this
// tree: the window shows the page's address and the values the registered handlers give.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sgLaunchpad
{
    public interface IClientHandler
    {
        string GetName();
        string GetValue();
        object Handle(string s);
    }

    public interface ILaunchpadConfig
    {
        string BaseUri { get; }
        bool TestInLive { get; }
        string TestHarnessUrl { get; }
    }

    public interface ILaunchpadConfigManager
    {
        ILaunchpadConfig Load();
    }

    // Passes the page's requests to the handlers by name.
    public interface IClientProxy
    {
        void Register(IClientHandler handler);
        object Handle(string name, string request);
        IEnumerable<IClientHandler> Handlers { get; }
    }

    public interface IServerManager
    {
        string PageAddress(ILaunchpadConfig config, int pageId);
    }

    public interface IHostWindowManager
    {
        Form Show(IntPtr parent, string address, IClientProxy proxy);
    }

    public class ClientProxy : IClientProxy
    {
        private readonly Dictionary<string, IClientHandler> _handlers = new Dictionary<string, IClientHandler>();

        public IEnumerable<IClientHandler> Handlers => _handlers.Values;

        public void Register(IClientHandler handler) => _handlers[handler.GetName()] = handler;

        public object Handle(string name, string request)
        {
            IClientHandler handler;
            return _handlers.TryGetValue(name, out handler) ? handler.Handle(request) : null;
        }
    }

    public class ServerManager : IServerManager
    {
        public string PageAddress(ILaunchpadConfig config, int pageId) =>
            (string.IsNullOrEmpty(config.BaseUri) ? config.TestHarnessUrl : config.BaseUri + config.TestHarnessUrl) + "#page=" + pageId;
    }

    public class HostWindowManager : IHostWindowManager
    {
        public Form Show(IntPtr parent, string address, IClientProxy proxy)
        {
            Form window = new Form { Text = "Launchpad", Size = new Size(520, 320), StartPosition = FormStartPosition.CenterScreen };
            window.Controls.Add(new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                Text = "Launchpad page: " + address + Environment.NewLine
                    + string.Join(Environment.NewLine, proxy.Handlers.Select(h => h.GetName() + ": " + h.GetValue()))
            });
            window.Show(Control.FromHandle(parent));
            return window;
        }
    }

    public class LaunchpadManager
    {
        private readonly IClientProxy _clientProxy;
        private readonly ILaunchpadConfigManager _configManager;
        private readonly IServerManager _serverManager;
        private readonly IHostWindowManager _hostWindowManager;

        public LaunchpadManager(IClientProxy clientProxy, ILaunchpadConfigManager configManager, IServerManager serverManager, IHostWindowManager hostWindowManager, bool useServer, bool useHostWindow)
        {
            _clientProxy = clientProxy;
            _configManager = configManager;
            _serverManager = serverManager;
            _hostWindowManager = hostWindowManager;
        }

        // The launchpad window that is showing, if any.
        public Form Window { get; private set; }

        public void RegisterHandler(IClientHandler handler) => _clientProxy.Register(handler);

        // Prepares the launchpad page; it is shown only when asked to be visible.
        public void Launch(IntPtr parent, int pageId, bool visible, string page = "", bool asynchronous = false)
        {
            string address = _serverManager.PageAddress(_configManager.Load(), pageId) + page;
            if (visible)
            {
                if (Window == null || Window.IsDisposed)
                {
                    Window = _hostWindowManager.Show(parent, address, _clientProxy);
                }
                Window.Activate();
            }
        }
    }
}
