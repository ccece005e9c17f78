using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace drateren.Plugins
{
    /// <summary>
    /// The editor view of PES2012: shows the player of the running game in a grid to edit, and
    /// reports on the plug-in's status label whether the game is running.
    /// </summary>
    public class PES2012MainForm : Form, IPlayerRender
    {
        /// <summary>
        /// Start of the player's attribute block in the memory of the supported game version.
        /// </summary>
        public const int PlayerAddress = 0x20000100;
        /// <summary>
        /// Start of the player's name in the memory of the supported game version.
        /// </summary>
        public const int NameAddress = 0x20000000;
        private const string GameName = "pes2012";

        private readonly ToolStripItem status;
        private readonly PropertyGrid grid = new PropertyGrid() { Dock = DockStyle.Fill };
        private readonly Timer watch = new Timer() { Interval = 1000 };
        private bool gameFound;

        /// <summary>
        /// Creates the view, which reports the game's state on the given status label.
        /// </summary>
        public PES2012MainForm(ToolStripItem status)
        {
            this.status = status;
            this.TopLevel = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
            var read = new Button() { Name = "readButton", Text = "读取", Dock = DockStyle.Top };
            var save = new Button() { Name = "saveButton", Text = "保存", Dock = DockStyle.Bottom };
            read.Click += new EventHandler(read_Click);
            save.Click += new EventHandler(save_Click);
            this.Controls.Add(this.grid);
            this.Controls.Add(read);
            this.Controls.Add(save);
            this.watch.Tick += new EventHandler(watch_Tick);
            this.watch.Start();
        }

        /// <summary>
        /// The player shown in the grid.
        /// </summary>
        public Player UsingPlayer { get; set; }

        /// <summary>
        /// Shows UsingPlayer in the grid again.
        /// </summary>
        public void ReBindData()
        {
            this.grid.SelectedObject = this.UsingPlayer;
            this.grid.Refresh();
        }

        /// <summary>
        /// Says on the status label when the game is not running.
        /// </summary>
        private bool CheckGame()
        {
            bool running = Process.GetProcessesByName(GameName).Length > 0;
            if (!running)
                this.status.Text = "游戏未运行";
            return running;
        }

        private void ReadPlayer()
        {
            this.UsingPlayer = new Player(PlayerAddress, NameAddress);
            this.UsingPlayer.Load();
            this.ReBindData();
            this.status.Text = "已读取游戏";
        }

        void watch_Tick(object sender, EventArgs e)
        {
            bool running = this.CheckGame();
            // Reads the player once each time the game is found, so edits are not overwritten.
            if (running && !this.gameFound)
                this.ReadPlayer();
            this.gameFound = running;
        }

        void read_Click(object sender, EventArgs e)
        {
            if (this.CheckGame())
                this.ReadPlayer();
        }

        void save_Click(object sender, EventArgs e)
        {
            if (this.CheckGame() && this.UsingPlayer != null)
            {
                this.UsingPlayer.Save();
                this.status.Text = "已保存到游戏";
            }
        }

        /// <summary>
        /// Stops watching for the game.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.watch.Dispose();
            base.Dispose(disposing);
        }
    }
}
