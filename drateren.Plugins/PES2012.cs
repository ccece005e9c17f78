/*
 * Embeds an editor form in a host plugin framework and reports fixed identity details to it.
 * Initialize adds a status label, hosts the form in the given container and adds an update-check
 * menu entry. Dispose undoes this and asks the host to drop the tab page, label and plugin
 * registration. User-facing text is chosen as Chinese or English from the host's framework
 * language.
 */
using System;
using System.Windows.Forms;

namespace drateren.Plugins
{
    public class PES2012 : PluginBase.Plugin
    {
        /// <summary>
        /// Created in Initialize and set to null in Dispose, so Dispose expects Initialize to have
        /// run first.
        /// </summary>
        private Form window;
        private ToolStripLabel StatusItem;
        public override Guid ID
        {
            get
            {
                // Dispose passes this ID to RemovePlugin, so it must stay the same on every call.
                return Guid.Parse("e6537c7d-3e9f-496c-82b8-704ad2d70fc4");
            }
        }

        public override string Name
        {
            get
            {
                return "PES2012一球成名修改器";
            }
        }

        public override string Description
        {
            get
            {
                return "PES2012内存修改器，本修改器在64位Windows7上测试通过，游戏版本为v1.00~1.01。";
            }
        }

        public override DateTime PublishTime
        {
            get
            {
                return DateTime.Parse("2011-10-20 22:22:20");
            }
        }

        public override string TabPageName
        {
            get
            {
                return "PES2012 BAL Editor";
            }
        }

        public override Version Version
        {
            get
            {
                return new Version(1, 0, 0);
            }
        }

        /// <summary>
        /// The DisplayName and Category attributes give this version note a label and group for
        /// components that read them.
        /// </summary>
        [System.ComponentModel.DisplayName("v1.0.0版本说明"), System.ComponentModel.Category("历史版本")]
        public string Description100
        {
            get
            {
                return "基础版本，继承前作修改器大部分功能。";
            }
        }

        protected override void Initialize()
        {
            // The same label instance goes into the host status strip and into the form
            // constructor, so both hold one object.
            this.StatusItem = new ToolStripLabel();
            this.StatusItem.AutoSize = true;
            this.StatusItem.AutoToolTip = true;
            this.StatusItem.ToolTipText = ParentOperator.FrameworkLanguage == PluginBase.Language.Chinese ? "PES2012修改器监测状态" : "PES2012 editor detection";
            this.StatusItem.Text = ParentOperator.FrameworkLanguage == PluginBase.Language.Chinese ? "尚未读取游戏" : "Game unload.";
            Status.Items.Add(StatusItem);
            if (ParentOperator.FrameworkLanguage == PluginBase.Language.Chinese)
                this.window = new PES2012MainForm(StatusItem);
            else
                this.window = new PES2012MainForm(StatusItem);
            this.Container.Controls.Add(this.window);
            this.window.Show();
            this.BuildMenu();
        }

        public override void Dispose()
        {
            // The form is hidden and detached before it is disposed. Container is cleared only
            // after RemoveTabPage, which still receives it.
            this.window.Hide();
            this.Container.Controls.Remove(this.window);
            this.window.Dispose();
            this.window = null;

            ParentOperator.RemoveTabPage(Container);
            ParentOperator.RemoveStatus(this.StatusItem);
            this.Container = null;
            ParentOperator.RemovePlugin(this.ID);
        }

        private void BuildMenu()
        {
            ToolStripMenuItem root;
            var name = ParentOperator.FrameworkLanguage == PluginBase.Language.Chinese ? "更新" : "Update";
            // The lookup key is the localized name, so plugins using the same language share one
            // root menu instead of each adding its own.
            if (Menu.Items.ContainsKey(name))
                root = (Menu.Items[name] as ToolStripMenuItem);
            else
            {
                root = new ToolStripMenuItem() { Name = name, Text = ParentOperator.FrameworkLanguage == PluginBase.Language.Chinese ? "更新(&U)" : "&Update" };
                Menu.Items.Add(root);
            }
            var item = new ToolStripMenuItem() { Text = ParentOperator.FrameworkLanguage == PluginBase.Language.Chinese ? "检查PES2012修改器更新" : "Check updates for PES2012 editor" };
            item.Click += new EventHandler(item_Click);
            root.DropDownItems.Add(item);
        }

        void item_Click(object sender, EventArgs e)
        {
            // The using block disposes only the Process object after Start returns. It does not
            // wait for the browser or close it.
            using (var p = new System.Diagnostics.Process())
            {
                p.StartInfo.FileName = "iexplore.exe";
                p.StartInfo.Arguments = "http://www.forum.example/thread-201110-1-1.html";
                p.Start();
            }
        }
    }
}
