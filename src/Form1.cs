/*
 * Main window of a picross game on a 240-pixel-wide Windows CE form. Every screen's controls sit
 * side by side on one 1200-pixel panel, and SetMenu slides that panel left so only one 240-pixel
 * strip shows. A level chosen through the difficulty and level lists goes into the shared
 * PicrossGame.Game.MainGame object, which the button, touch, key and timer handlers all read and
 * change. A GameRenderer built when a game begins turns taps into moves and draws the board.
 * Setting controls write straight into GameSetting, and a hidden panel edits the proxy used for
 * level updates.
 */
namespace PicrossMobile
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Threading;
    using Microsoft.WindowsCE.Forms;
    using PicrossMobile.PicrossGame;

	/// <summary>
	/// Description of Form1.
	/// </summary>
	public class Form1 : Form
	{
        /// <summary>
        /// Stays null until the first game begins; cboMode_SelectedIndexChanged returns early while
        /// it is null.
        /// </summary>
        GameRenderer renderer = null;

        private void btnStart_Click(object sender, EventArgs e)
        {
            SetMenu(EnumMenu.LevelSelect);
        }

        public Form1()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

        /// <summary>
        /// In the Game view the title shows the current field's description, so MainGame.Field must
        /// already be set before this call.
        /// </summary>
        private void SetMenu(EnumMenu menu)
        {
            if (menu == EnumMenu.Game)
            {
                this.Text = PicrossGame.Game.MainGame.Field.Description;
            }
            else
            {
                this.Text = "Picross Mobile";
            }
            // The enum value is used directly as a pixel offset into mainPanel. For example, a
            // member worth 480 sets Left to -480, which brings the settings strip (controls placed
            // at x 480 to 720) into the 240-pixel client area.
            this.mainPanel.Left = -(int)menu;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SetMenu(EnumMenu.MainMenu);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            SetMenu(EnumMenu.Setting);
        }
        
        /// <summary>
        /// The order matters here. NewGame and StartGame must run before Draw, and the renderer
        /// must exist before the mode handler is called again, because that handler returns while
        /// renderer is null.
        /// </summary>
        private void btnBeginGame_Click(object sender, EventArgs e)
        {
            LevelFile level = (LevelFile)lstLevels.SelectedItem;
            PicrossGame.Game.MainGame.NewGame(level);
            PicrossGame.Game.MainGame.StartGame();
            // A new renderer is built for each game at the picture box size, which is 230 by 230
            // from the designer.
            renderer = new GameRenderer(gameScreen.Width, gameScreen.Height);
            // This copies the mode already chosen in the combo box into the new renderer.
            cboMode_SelectedIndexChanged(cboMode, EventArgs.Empty);
            labelLife.Text = "Life:" + PicrossGame.Game.MainGame.Life;
            gameScreen.Image = renderer.Draw();
            SetMenu(EnumMenu.Game);
        }

        /// <summary>
        /// Setting lstDifficulty's index fires its SelectedIndexChanged handler, which fills the
        /// level list, selects the first level and shows its record. When cboMode's change fires
        /// here, renderer is still null, so nothing else happens.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            lstDifficulty.SelectedIndex = 0;
            cboMode.SelectedIndex = 0;
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            EnterPause();
        }

        private void lstDifficulty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index 0 to 3 matches the Easy, Average, Normal and Hard items added in
            // InitializeComponent.
            lstLevels.DataSource = Levels.Level.GetGroup(lstDifficulty.SelectedIndex);
            // An empty group leaves nothing selected, so setting index 0 would be out of range.
            if (lstLevels.Items.Count > 0)
            {
                lstLevels.SelectedIndex = 0;
            }
        }

        private void lstLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteCurrentRecord();
        }

        /// <summary>
        /// Records are reloaded from RecordData every time and looked up by the level's
        /// description. When no level is selected or no record exists, the label shows "--:--:--".
        /// </summary>
        private void WriteCurrentRecord()
        {
            LevelFile level = (LevelFile)lstLevels.SelectedItem;
            if (level == null)
            {
                labelRecord.Text = "--:--:--";
                return;
            }
            RecordData.Load();
            Record rec = RecordData.FindRecord(level.Description);
            if (rec == null)
            {
                labelRecord.Text = "--:--:--";
            }
            else
            {
                labelRecord.Text = rec.Time.ToString("HH:mm:ss");
            }
        }

        private void gameScreen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DoAction(e.X, e.Y);
            }
        }

        /// <summary>
        /// Dragging with the stylus held down repeats the action on each cell it passes over.
        /// </summary>
        private void gameScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DoAction(e.X, e.Y);
            }
        }

        /// <summary>
        /// Every tap goes to the renderer, which reports a hint message; an empty message shows as
        /// "--". Game over is checked before the win, so it takes priority. After either dialog,
        /// life and a QuickDraw image are always refreshed, and that image replaces any full Draw
        /// made for Replay.
        /// </summary>
        private void DoAction(int x, int y)
        {
            if (PicrossGame.Game.MainGame.Field != null)
            {
                string message;
                renderer.Click(x, y, out message);
                if (message != "")
                {
                    labelTips.Text = message;
                } else 
                {
                    labelTips.Text = "--";
                }
                
                if (PicrossGame.Game.MainGame.GameOver)
                {
                    SoundPlayer.PlayGameOver();
                    MessageBoxF box = new MessageBoxF(DialogBoxType.GameOver);
                    box.ShowDialog();
                    switch (box.Response)
                    {
                        case DialogBoxResponse.Replay:                            
                            PicrossGame.Game.MainGame.RestartGame();
                            gameScreen.Image = renderer.Draw();
                            break;
                        case DialogBoxResponse.SelectLevel:
                            SetMenu(EnumMenu.LevelSelect);
                            break;
                    }
                }
                else
                {
                    if (PicrossGame.Game.MainGame.Winner)
                    {
                        // The dialog is built with the elapsed time before the record is saved.
                        // The label is then refreshed before the dialog blocks.
                        MessageBoxF box = new MessageBoxF(DialogBoxType.Winner, PicrossGame.Game.MainGame.TimeElapsed);
                        RecordData.SaveRecord();
                        WriteCurrentRecord();
                        SoundPlayer.PlayVictory();
                        box.ShowDialog();
                        switch (box.Response)
                        {
                            case DialogBoxResponse.Replay:
                                PicrossGame.Game.MainGame.RestartGame();
                                gameScreen.Image = renderer.Draw();
                                break;
                            case DialogBoxResponse.SelectLevel:
                                SetMenu(EnumMenu.LevelSelect);
                                break;
                        }                        
                    }
                }
                labelLife.Text = "Life:" + PicrossGame.Game.MainGame.Life;
                gameScreen.Image = renderer.QuickDraw();
            }
        }
        
        /// <summary>
        /// KeyPreview is true, so Return reaches the form even when a child control has focus.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {            
            switch (e.KeyCode)
            {
                case Keys.Return:
                    EnterPause();
                    break;
            }
        }

        /// <summary>
        /// Works only while a game field exists and the game is not already paused. Only the Cancel
        /// response calls ResumeGame.
        /// </summary>
        private void EnterPause()
        {
            if (PicrossGame.Game.MainGame.Field != null)
            {
                if (!PicrossGame.Game.MainGame.Paused)
                {
                    PicrossGame.Game.MainGame.PauseGame();
                    MessageBoxF box = new MessageBoxF(DialogBoxType.Pause);
                    box.ShowDialog();
                    switch (box.Response)
                    {
                        case DialogBoxResponse.Cancel:
                            PicrossGame.Game.MainGame.ResumeGame();
                            break;
                        case DialogBoxResponse.Replay:
                            PicrossGame.Game.MainGame.RestartGame();
                            gameScreen.Image = renderer.Draw();
                            labelLife.Text = "Life:" + PicrossGame.Game.MainGame.Life;
                            break;
                        case DialogBoxResponse.SelectLevel:
                            SetMenu(EnumMenu.LevelSelect);
                            break;
                    }
                }
            }
        }

        private void clockTimer_Tick(object sender, EventArgs e)
        {
            if (PicrossGame.Game.MainGame.Field != null)
            {
                // The elapsed value is divided by 1000 and added as seconds to midnight of
                // DateTime's minimum day. For example, 3723000 becomes 3723 seconds and shows as
                // 01:02:03. HH wraps past 24 hours.
                DateTime t = new DateTime().AddSeconds(PicrossGame.Game.MainGame.TimeElapsed / 1000);

                if (PicrossGame.Game.MainGame.GameOver)
                {
                    this.lblTime.Text = "Time:**:**:**";
                }
                else
                {
                    this.lblTime.Text = "Time:" + t.ToString("HH:mm:ss");
                }
            }
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (renderer == null)
            {
                return;
            }
            // Indexes follow the combo items Set, Flag and Remove. An index of -1 leaves the
            // renderer's mode unchanged.
            switch (cboMode.SelectedIndex)
            {
                case 0:
                    renderer.ClickEvent = ClickType.Tile;
                    break;

                case 1:
                    renderer.ClickEvent = ClickType.Flags;
                    break;

                case 2:
                    renderer.ClickEvent = ClickType.Remove;
                    break;
            }
        }

        private void btnBackCredits_Click(object sender, EventArgs e)
        {
            SetMenu(EnumMenu.MainMenu);
        }

        private void chGray_CheckStateChanged(object sender, EventArgs e)
        {
            GameSetting.GrayHelp = chGray.Checked;
        }

        private void chSound_CheckStateChanged(object sender, EventArgs e)
        {
            GameSetting.SoundOn = chSound.Checked;
        }

        private void btnCredits_Click(object sender, EventArgs e)
        {
            SetMenu(EnumMenu.Credits);
        }

        private void lifeBar_ValueChanged(object sender, EventArgs e)
        {
            // lifeBar runs from 1 to 5 with LargeChange 1, so ToByte always gets a value in that
            // range.
            GameSetting.LifeCount = System.Convert.ToByte(lifeBar.Value);
            lblVite.Text = "Life: " + lifeBar.Value;
        }

        

        /// <summary>
        /// The message box blocks until OK, and the update only starts after that. With chProxy
        /// unchecked, UpdateData gets null instead of a proxy.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Software is updating levels. Press ok and Wait");
            if (chProxy.Checked)
            {
                UpdateLevel.UpdateData(AppProxy.CreateProxy(txtUser.Text, txtPassword.Text, txtDomain.Text, txtAddress.Text, txtPort.Text, chIESetting.Checked, false));
            }
            else
            {
                UpdateLevel.UpdateData(null);
            }
        }

        /// <summary>
        /// Connected only to the lanPanel text boxes, so the soft keyboard opens when one of them
        /// gets focus.
        /// </summary>
        private void TXTGotFocus(object sender, EventArgs e)
        {
            this.inputPanel.Enabled = true;
        }

        /// <summary>
        /// Fills the panel from the saved setting before showing it, so Hide saves these values
        /// again unless they are edited.
        /// </summary>
        private void btnLanSetting_Click(object sender, EventArgs e)
        {
            ProxySetting setting = ProxySetting.LoadSetting();

            this.txtAddress.Text = setting.Address;
            this.txtDomain.Text = setting.Domain;
            this.txtPort.Text = setting.Port;
            this.txtUser.Text = setting.User;
            this.txtPassword.Text = setting.Password;
            this.chIESetting.Checked = setting.IE_Setting;
            this.chProxy.Checked = setting.Proxy;
            this.lanPanel.Visible = true;

        }

        /// <summary>
        /// The port is parsed only as a check: any format or overflow failure shows an error and
        /// keeps the panel open. The text itself is what gets saved.
        /// </summary>
        private void btnHideLan_Click(object sender, EventArgs e)
        {
            int port;
            try
            {
                port =System.Convert.ToInt32(this.txtPort.Text);
            }
            catch
            {
                MessageBox.Show("Port must be a number.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                return;
            }
            ProxySetting setting = new ProxySetting();

            setting.Address = this.txtAddress.Text;
            setting.Domain = this.txtDomain.Text;
            setting.Port = this.txtPort.Text;
            setting.User = this.txtUser.Text;
            setting.Password = this.txtPassword.Text;
            setting.IE_Setting = this.chIESetting.Checked;
            setting.Proxy = this.chProxy.Checked;
            setting.Save();       

            this.lanPanel.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. mainPanel places the screens at x offsets of 0 (main menu), 240 (level
        /// select), 480 (settings with lanPanel on top), 720 (credits) and 960 (game). backGround
        /// is added last, so it sits behind the others.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.lanPanel = new System.Windows.Forms.Panel();
            this.btnHideLan = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.chIESetting = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Address = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.chProxy = new System.Windows.Forms.CheckBox();
            this.lblVite = new System.Windows.Forms.Label();
            this.lifeBar = new System.Windows.Forms.HScrollBar();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBackCredits = new System.Windows.Forms.PictureBox();
            this.btnPause = new System.Windows.Forms.Button();
            this.labelTips = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.labelLife = new System.Windows.Forms.Label();
            this.gameScreen = new System.Windows.Forms.PictureBox();
            this.btnBackSetting = new System.Windows.Forms.PictureBox();
            this.btnBackLevels = new System.Windows.Forms.PictureBox();
            this.btnBeginGame = new System.Windows.Forms.PictureBox();
            this.chSound = new System.Windows.Forms.CheckBox();
            this.chGray = new System.Windows.Forms.CheckBox();
            this.labelRecord = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstDifficulty = new System.Windows.Forms.ListBox();
            this.lstLevels = new System.Windows.Forms.ListBox();
            this.settingPicture = new System.Windows.Forms.PictureBox();
            this.levelPicture = new System.Windows.Forms.PictureBox();
            this.btnExit = new System.Windows.Forms.PictureBox();
            this.btnUpdate = new System.Windows.Forms.PictureBox();
            this.btnCredits = new System.Windows.Forms.PictureBox();
            this.btnSetting = new System.Windows.Forms.PictureBox();
            this.btnStart = new System.Windows.Forms.PictureBox();
            this.titlePicture = new System.Windows.Forms.PictureBox();
            this.btnLanSetting = new System.Windows.Forms.Button();
            this.backGround = new System.Windows.Forms.PictureBox();
            this.clockTimer = new System.Windows.Forms.Timer();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.mainPanel.SuspendLayout();
            this.lanPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.lanPanel);
            this.mainPanel.Controls.Add(this.lblVite);
            this.mainPanel.Controls.Add(this.lifeBar);
            this.mainPanel.Controls.Add(this.linkLabel2);
            this.mainPanel.Controls.Add(this.linkLabel1);
            this.mainPanel.Controls.Add(this.label3);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.btnBackCredits);
            this.mainPanel.Controls.Add(this.btnPause);
            this.mainPanel.Controls.Add(this.labelTips);
            this.mainPanel.Controls.Add(this.cboMode);
            this.mainPanel.Controls.Add(this.lblTime);
            this.mainPanel.Controls.Add(this.labelLife);
            this.mainPanel.Controls.Add(this.gameScreen);
            this.mainPanel.Controls.Add(this.btnBackSetting);
            this.mainPanel.Controls.Add(this.btnBackLevels);
            this.mainPanel.Controls.Add(this.btnBeginGame);
            this.mainPanel.Controls.Add(this.chSound);
            this.mainPanel.Controls.Add(this.chGray);
            this.mainPanel.Controls.Add(this.labelRecord);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Controls.Add(this.lstDifficulty);
            this.mainPanel.Controls.Add(this.lstLevels);
            this.mainPanel.Controls.Add(this.settingPicture);
            this.mainPanel.Controls.Add(this.levelPicture);
            this.mainPanel.Controls.Add(this.btnExit);
            this.mainPanel.Controls.Add(this.btnUpdate);
            this.mainPanel.Controls.Add(this.btnCredits);
            this.mainPanel.Controls.Add(this.btnSetting);
            this.mainPanel.Controls.Add(this.btnStart);
            this.mainPanel.Controls.Add(this.titlePicture);
            this.mainPanel.Controls.Add(this.btnLanSetting);
            this.mainPanel.Controls.Add(this.backGround);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1200, 320);
            // 
            // lanPanel
            // 
            this.lanPanel.Controls.Add(this.btnHideLan);
            this.lanPanel.Controls.Add(this.label7);
            this.lanPanel.Controls.Add(this.label6);
            this.lanPanel.Controls.Add(this.txtDomain);
            this.lanPanel.Controls.Add(this.chIESetting);
            this.lanPanel.Controls.Add(this.label5);
            this.lanPanel.Controls.Add(this.label4);
            this.lanPanel.Controls.Add(this.Address);
            this.lanPanel.Controls.Add(this.txtPassword);
            this.lanPanel.Controls.Add(this.txtUser);
            this.lanPanel.Controls.Add(this.txtPort);
            this.lanPanel.Controls.Add(this.txtAddress);
            this.lanPanel.Controls.Add(this.chProxy);
            this.lanPanel.Location = new System.Drawing.Point(480, 96);
            this.lanPanel.Name = "lanPanel";
            this.lanPanel.Size = new System.Drawing.Size(240, 147);
            this.lanPanel.Visible = false;
            // 
            // btnHideLan
            // 
            this.btnHideLan.Location = new System.Drawing.Point(171, 117);
            this.btnHideLan.Name = "btnHideLan";
            this.btnHideLan.Size = new System.Drawing.Size(58, 20);
            this.btnHideLan.TabIndex = 112;
            this.btnHideLan.Text = "Hide";
            this.btnHideLan.Click += new System.EventHandler(this.btnHideLan_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(130, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 18);
            this.label7.Text = "Port";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 18);
            this.label6.Text = "Domain";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(59, 5);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(68, 21);
            this.txtDomain.TabIndex = 108;
            this.txtDomain.GotFocus += new System.EventHandler(this.TXTGotFocus);
            // 
            // chIESetting
            // 
            this.chIESetting.BackColor = System.Drawing.Color.White;
            this.chIESetting.Checked = true;
            this.chIESetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chIESetting.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.chIESetting.Location = new System.Drawing.Point(74, 117);
            this.chIESetting.Name = "chIESetting";
            this.chIESetting.Size = new System.Drawing.Size(91, 20);
            this.chIESetting.TabIndex = 104;
            this.chIESetting.Text = "IE Setting";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(164, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 16);
            this.label5.Text = "Password";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(79, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 16);
            this.label4.Text = "User";
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(7, 32);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(65, 18);
            this.Address.Text = "Address";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(124, 67);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(110, 21);
            this.txtPassword.TabIndex = 103;
            this.txtPassword.GotFocus += new System.EventHandler(this.TXTGotFocus);
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(3, 67);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(110, 21);
            this.txtUser.TabIndex = 102;
            this.txtUser.GotFocus += new System.EventHandler(this.TXTGotFocus);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(171, 5);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(63, 21);
            this.txtPort.TabIndex = 101;
            this.txtPort.GotFocus += new System.EventHandler(this.TXTGotFocus);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(87, 29);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(147, 21);
            this.txtAddress.TabIndex = 100;
            this.txtAddress.GotFocus += new System.EventHandler(this.TXTGotFocus);
            // 
            // chProxy
            // 
            this.chProxy.BackColor = System.Drawing.Color.White;
            this.chProxy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.chProxy.Location = new System.Drawing.Point(6, 117);
            this.chProxy.Name = "chProxy";
            this.chProxy.Size = new System.Drawing.Size(66, 20);
            this.chProxy.TabIndex = 99;
            this.chProxy.Text = "Proxy";
            // 
            // lblVite
            // 
            this.lblVite.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblVite.Location = new System.Drawing.Point(486, 124);
            this.lblVite.Name = "lblVite";
            this.lblVite.Size = new System.Drawing.Size(110, 20);
            this.lblVite.Text = "Life: 5";
            // 
            // lifeBar
            // 
            this.lifeBar.LargeChange = 1;
            this.lifeBar.Location = new System.Drawing.Point(610, 125);
            this.lifeBar.Maximum = 5;
            this.lifeBar.Minimum = 1;
            this.lifeBar.Name = "lifeBar";
            this.lifeBar.Size = new System.Drawing.Size(110, 19);
            this.lifeBar.TabIndex = 63;
            this.lifeBar.Value = 5;
            this.lifeBar.ValueChanged += new System.EventHandler(this.lifeBar_ValueChanged);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.linkLabel2.Location = new System.Drawing.Point(741, 140);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(218, 20);
            this.linkLabel2.TabIndex = 62;
            this.linkLabel2.Text = "http://www.testlab.example";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.linkLabel1.Location = new System.Drawing.Point(741, 41);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(218, 20);
            this.linkLabel1.TabIndex = 61;
            this.linkLabel1.Text = "www.gamesite.example";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(741, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 33);
            this.label3.Text = "Beta Tester by Testlab";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(741, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(218, 33);
            this.label2.Text = "Graphics and Software  by Dana Whitfield";
            // 
            // btnBackCredits
            // 
            this.btnBackCredits.Image = ((System.Drawing.Image)(resources.GetObject("btnBackCredits.Image")));
            this.btnBackCredits.Location = new System.Drawing.Point(741, 249);
            this.btnBackCredits.Name = "btnBackCredits";
            this.btnBackCredits.Size = new System.Drawing.Size(110, 33);
            this.btnBackCredits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBackCredits.Click += new System.EventHandler(this.btnBackCredits_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(1059, 262);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(72, 20);
            this.btnPause.TabIndex = 37;
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // labelTips
            // 
            this.labelTips.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.labelTips.Location = new System.Drawing.Point(1137, 236);
            this.labelTips.Name = "labelTips";
            this.labelTips.Size = new System.Drawing.Size(58, 52);
            this.labelTips.Text = "00";
            // 
            // cboMode
            // 
            this.cboMode.Items.Add("Set");
            this.cboMode.Items.Add("Flag");
            this.cboMode.Items.Add("Remove");
            this.cboMode.Location = new System.Drawing.Point(1031, 236);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(100, 22);
            this.cboMode.TabIndex = 35;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(965, 262);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(87, 20);
            this.lblTime.Text = "Time:00:00:00";
            // 
            // labelLife
            // 
            this.labelLife.Location = new System.Drawing.Point(965, 238);
            this.labelLife.Name = "labelLife";
            this.labelLife.Size = new System.Drawing.Size(60, 20);
            this.labelLife.Text = "Life:5";
            // 
            // gameScreen
            // 
            this.gameScreen.Location = new System.Drawing.Point(965, 5);
            this.gameScreen.Name = "gameScreen";
            this.gameScreen.Size = new System.Drawing.Size(230, 230);
            this.gameScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gameScreen_MouseMove);
            this.gameScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gameScreen_MouseDown);
            // 
            // btnBackSetting
            // 
            this.btnBackSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnBackSetting.Image")));
            this.btnBackSetting.Location = new System.Drawing.Point(486, 249);
            this.btnBackSetting.Name = "btnBackSetting";
            this.btnBackSetting.Size = new System.Drawing.Size(110, 33);
            this.btnBackSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBackSetting.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnBackLevels
            // 
            this.btnBackLevels.Image = ((System.Drawing.Image)(resources.GetObject("btnBackLevels.Image")));
            this.btnBackLevels.Location = new System.Drawing.Point(240, 249);
            this.btnBackLevels.Name = "btnBackLevels";
            this.btnBackLevels.Size = new System.Drawing.Size(110, 33);
            this.btnBackLevels.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBackLevels.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnBeginGame
            // 
            this.btnBeginGame.Image = ((System.Drawing.Image)(resources.GetObject("btnBeginGame.Image")));
            this.btnBeginGame.Location = new System.Drawing.Point(356, 249);
            this.btnBeginGame.Name = "btnBeginGame";
            this.btnBeginGame.Size = new System.Drawing.Size(110, 33);
            this.btnBeginGame.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnBeginGame.Click += new System.EventHandler(this.btnBeginGame_Click);
            // 
            // chSound
            // 
            this.chSound.BackColor = System.Drawing.Color.White;
            this.chSound.Checked = true;
            this.chSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chSound.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.chSound.Location = new System.Drawing.Point(610, 101);
            this.chSound.Name = "chSound";
            this.chSound.Size = new System.Drawing.Size(110, 20);
            this.chSound.TabIndex = 24;
            this.chSound.Text = "Sound";
            this.chSound.CheckStateChanged += new System.EventHandler(this.chSound_CheckStateChanged);
            // 
            // chGray
            // 
            this.chGray.BackColor = System.Drawing.Color.White;
            this.chGray.Checked = true;
            this.chGray.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chGray.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.chGray.Location = new System.Drawing.Point(486, 101);
            this.chGray.Name = "chGray";
            this.chGray.Size = new System.Drawing.Size(110, 20);
            this.chGray.TabIndex = 23;
            this.chGray.Text = "Gray Helper";
            this.chGray.CheckStateChanged += new System.EventHandler(this.chGray_CheckStateChanged);
            // 
            // labelRecord
            // 
            this.labelRecord.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelRecord.Location = new System.Drawing.Point(240, 223);
            this.labelRecord.Name = "labelRecord";
            this.labelRecord.Size = new System.Drawing.Size(100, 20);
            this.labelRecord.Text = "00:00:00";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(240, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Current Record";
            // 
            // lstDifficulty
            // 
            this.lstDifficulty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lstDifficulty.Items.Add("Easy");
            this.lstDifficulty.Items.Add("Average");
            this.lstDifficulty.Items.Add("Normal");
            this.lstDifficulty.Items.Add("Hard");
            this.lstDifficulty.Location = new System.Drawing.Point(240, 101);
            this.lstDifficulty.Name = "lstDifficulty";
            this.lstDifficulty.Size = new System.Drawing.Size(100, 86);
            this.lstDifficulty.TabIndex = 19;
            this.lstDifficulty.SelectedIndexChanged += new System.EventHandler(this.lstDifficulty_SelectedIndexChanged);
            // 
            // lstLevels
            // 
            this.lstLevels.Location = new System.Drawing.Point(343, 101);
            this.lstLevels.Name = "lstLevels";
            this.lstLevels.Size = new System.Drawing.Size(137, 142);
            this.lstLevels.TabIndex = 18;
            this.lstLevels.SelectedIndexChanged += new System.EventHandler(this.lstLevels_SelectedIndexChanged);
            // 
            // settingPicture
            // 
            this.settingPicture.BackColor = System.Drawing.Color.White;
            this.settingPicture.Image = ((System.Drawing.Image)(resources.GetObject("settingPicture.Image")));
            this.settingPicture.Location = new System.Drawing.Point(480, 0);
            this.settingPicture.Name = "settingPicture";
            this.settingPicture.Size = new System.Drawing.Size(240, 95);
            this.settingPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // levelPicture
            // 
            this.levelPicture.BackColor = System.Drawing.Color.White;
            this.levelPicture.Image = ((System.Drawing.Image)(resources.GetObject("levelPicture.Image")));
            this.levelPicture.Location = new System.Drawing.Point(240, 0);
            this.levelPicture.Name = "levelPicture";
            this.levelPicture.Size = new System.Drawing.Size(240, 95);
            this.levelPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btnExit
            // 
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(66, 257);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 33);
            this.btnExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(66, 179);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(110, 33);
            this.btnUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCredits
            // 
            this.btnCredits.Image = ((System.Drawing.Image)(resources.GetObject("btnCredits.Image")));
            this.btnCredits.Location = new System.Drawing.Point(66, 218);
            this.btnCredits.Name = "btnCredits";
            this.btnCredits.Size = new System.Drawing.Size(110, 33);
            this.btnCredits.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCredits.Click += new System.EventHandler(this.btnCredits_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnSetting.Location = new System.Drawing.Point(66, 140);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(110, 33);
            this.btnSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnStart
            // 
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.Location = new System.Drawing.Point(66, 101);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(110, 33);
            this.btnStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // titlePicture
            // 
            this.titlePicture.BackColor = System.Drawing.Color.White;
            this.titlePicture.Image = ((System.Drawing.Image)(resources.GetObject("titlePicture.Image")));
            this.titlePicture.Location = new System.Drawing.Point(0, 0);
            this.titlePicture.Name = "titlePicture";
            this.titlePicture.Size = new System.Drawing.Size(240, 95);
            this.titlePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btnLanSetting
            // 
            this.btnLanSetting.Location = new System.Drawing.Point(632, 218);
            this.btnLanSetting.Name = "btnLanSetting";
            this.btnLanSetting.Size = new System.Drawing.Size(88, 20);
            this.btnLanSetting.TabIndex = 113;
            this.btnLanSetting.Text = "Lan Setting";
            this.btnLanSetting.Click += new System.EventHandler(this.btnLanSetting_Click);
            // 
            // backGround
            // 
            this.backGround.BackColor = System.Drawing.Color.White;
            this.backGround.Image = ((System.Drawing.Image)(resources.GetObject("backGround.Image")));
            this.backGround.Location = new System.Drawing.Point(0, 0);
            this.backGround.Name = "backGround";
            this.backGround.Size = new System.Drawing.Size(1200, 320);
            this.backGround.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // clockTimer
            // 
            this.clockTimer.Enabled = true;
            this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Picross Mobile";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.mainPanel.ResumeLayout(false);
            this.lanPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its Left property selects the visible screen; see SetMenu.
        /// </summary>
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.PictureBox levelPicture;
        private System.Windows.Forms.PictureBox btnExit;
        private System.Windows.Forms.PictureBox btnUpdate;
        private System.Windows.Forms.PictureBox btnCredits;
        private System.Windows.Forms.PictureBox btnSetting;
        private System.Windows.Forms.PictureBox btnStart;
        private System.Windows.Forms.PictureBox titlePicture;
        private System.Windows.Forms.PictureBox backGround;
        private System.Windows.Forms.PictureBox settingPicture;
        private System.Windows.Forms.Label labelRecord;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstDifficulty;
        private System.Windows.Forms.ListBox lstLevels;
        private System.Windows.Forms.CheckBox chSound;
        private System.Windows.Forms.CheckBox chGray;
        private System.Windows.Forms.PictureBox btnBackLevels;
        private System.Windows.Forms.PictureBox btnBeginGame;
        private System.Windows.Forms.PictureBox btnBackSetting;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label labelLife;
        private System.Windows.Forms.PictureBox gameScreen;
        private System.Windows.Forms.Label labelTips;
        private System.Windows.Forms.Button btnPause;
        /// <summary>
        /// Enabled from the start, so the tick handler runs even before a game and has to check
        /// Field itself.
        /// </summary>
        private System.Windows.Forms.Timer clockTimer;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btnBackCredits;
        private System.Windows.Forms.HScrollBar lifeBar;
        private System.Windows.Forms.Label lblVite;
        /// <summary>
        /// Enabled by TXTGotFocus so the lanPanel fields can be typed on a device without a
        /// keyboard.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        /// <summary>
        /// Overlay on the settings strip, hidden until Lan Setting is pressed and hidden again only
        /// after a valid port is saved.
        /// </summary>
        private System.Windows.Forms.Panel lanPanel;
        private System.Windows.Forms.CheckBox chIESetting;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label Address;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.CheckBox chProxy;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Button btnLanSetting;
        private System.Windows.Forms.Button btnHideLan;
	}
}
