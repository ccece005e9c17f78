using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using drateren.PluginBase;

namespace drateren.Host
{
    /// <summary>
    /// Example host: does the part of the plug-in framework (not part of this source) that loads
    /// PES2012, and no more.
    /// </summary>
    public class HostForm : Form, IParentOperator
    {
        private readonly MenuStrip menu = new MenuStrip();
        private readonly TabControl tabs = new TabControl() { Dock = DockStyle.Fill };
        private readonly StatusStrip status = new StatusStrip();

        /// <summary>
        /// Creates the host in the given language and loads the plug-in into it.
        /// </summary>
        public HostForm(Language language)
        {
            this.FrameworkLanguage = language;
            this.PluginList = new Dictionary<Guid, Plugin>();
            this.Text = "drateren";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.menu);
            this.Controls.Add(this.status);
            this.MainMenuStrip = this.menu;
            this.LoadPlugin(new drateren.Plugins.PES2012());
            this.FormClosed += (sender, e) => this.DisposePlugins();
        }

        /// <summary>
        /// Starts the host; the optional argument Chinese or English sets its language.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var language = args.Length > 0 ? (Language)Enum.Parse(typeof(Language), args[0]) : Language.Chinese;
            Application.Run(new HostForm(language));
        }

        /// <summary>
        /// Adds the plug-in's tab page, lists the plug-in by its ID and initializes it.
        /// </summary>
        public void LoadPlugin(Plugin plugin)
        {
            this.tabs.TabPages.Add(new TabPage(plugin.TabPageName));
            this.PluginList.Add(plugin.ID, plugin);
            plugin.Initialize(this);
        }

        /// <summary>
        /// Disposes every loaded plug-in.
        /// </summary>
        public void DisposePlugins()
        {
            foreach (Plugin plugin in this.PluginList.Values.ToList())
                plugin.Dispose();
        }

        /// <summary>
        /// 获取框架的默认语言。
        /// </summary>
        public Language FrameworkLanguage { get; private set; }
        /// <summary>
        /// 获取正在加载的插件列表。
        /// </summary>
        public Dictionary<Guid, Plugin> PluginList { get; private set; }
        MenuStrip IParentOperator.Menu
        {
            get { return this.menu; }
        }
        TabControl IParentOperator.Container
        {
            get { return this.tabs; }
        }
        /// <summary>
        /// 状态信息栏。
        /// </summary>
        public StatusStrip Status
        {
            get { return this.status; }
        }
        /// <summary>
        /// 移除选定的TabPage。
        /// </summary>
        public void RemoveTabPage(TabPage target)
        {
            this.tabs.TabPages.Remove(target);
        }
        /// <summary>
        /// 移除选定的插件。
        /// </summary>
        public void RemovePlugin(Guid ID)
        {
            this.PluginList.Remove(ID);
        }
        /// <summary>
        /// 移除状态信息栏。
        /// </summary>
        public void RemoveStatus(ToolStripItem target)
        {
            this.status.Items.Remove(target);
        }
    }
}
