/*
 * Runs the game from the main form: a Floor holds the landed cells, the falling piece and the next
 * piece, and the form's timer drives it. Each tick adds the timer interval to a millisecond
 * counter. Once the counter reaches the threshold set by SetLevel, it calls DoGameStep, which
 * drops the piece a row or lands it, clears full rows, updates score and level, and brings in the
 * next piece. Keyboard and joystick events reach DealInputs on the UI thread through PostInput,
 * and drawing goes through DrawGameData. Several methods drop a call that arrives while another is
 * still running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using OpenTK.Graphics.OpenGL;
using 俄罗斯方块.Business;
using Prinenix.ForOpenTK.EventBasedInput;
using OpenTK.Input;
using Prinenix;

namespace 俄罗斯方块
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Game state. floor_Ground is indexed [row, column] with row 0 at the top, MOBJ is the
        /// falling piece, and MOBJNext is the preview. A new Floor replaces it when a finished game
        /// is restarted.
        /// </summary>
        private Floor floor;
        /// <summary>
        /// Current level from 1 to 5. ChangeLevel_ByScore only raises it, while the level menu can
        /// set any unlocked value.
        /// </summary>
        private int level;
        private int TargetJoystickID;
        /// <summary>
        /// Set at the end of frmMain_Load and checked by panBorder_Paint.
        /// </summary>
        private bool Isloaded;

        [System.Runtime.InteropServices.DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        //------窗体显示
#region 窗体显示
        public frmMain()
        {
            this.DoubleBuffered = true; //双缓冲    相关函数：OnPaintBackground OnPaint 等        
            this.SetStyle(ControlStyles.ResizeRedraw, true); //调整大小重绘

            InitializeComponent();
            this.picPause.Image = Properties.Resources.pause;

            // The Floor must exist before any paint handler reads it.
            floor = new Floor();  //创建地板
          
            this.KeyPreview = true;  //使得主窗体能操纵按键事件

                #region 配置读取/确定
                // Configuration is loaded before SetLevel so the default level read from it is the
                // one applied; SetLevel also writes the level back.
                PubClass.GlobalString.FillConfig("");

                SetLevel(PubClass.GlobalString.DefaultLevel,false); //游戏Level
                                
                // The timer starts disabled, so Start is enabled and Pause is disabled but
                // checked, which makes DealInputs ignore keys until a game starts.
                setStatusMenus();  //设置"暂停游戏"的菜单状态
                #endregion

            System.Reflection.Assembly appassem = System.Reflection.Assembly.GetAssembly(typeof(Program));
            System.Reflection.AssemblyFileVersionAttribute version = (System.Reflection.AssemblyFileVersionAttribute)System.Reflection.AssemblyFileVersionAttribute.GetCustomAttribute(appassem, typeof(System.Reflection.AssemblyFileVersionAttribute));
            // The title becomes the assembly name followed by its file version.
            this.Text = appassem.GetName().Name + " v" + version.Version;  //显示版本
        }
#endregion
        int locker_EveryTimeDo = 0;
        /// <summary>
        /// 定时器方法中的前置函数，将负责一些在方块物体还没降落之前就要干的操作
        /// </summary>
        private void Pre_EveryTimeDo() 
        {
            // CompareExchange sets the flag to 1 only if it was 0 and returns the old value. A
            // nonzero result means another call is inside, so this one returns at once instead of
            // waiting. The finally block clears the flag even if the body throws.
            if (System.Threading.Interlocked.CompareExchange(ref locker_EveryTimeDo, 1, 0) != 0)
                return;//限保证同时只被调用一次
            try
            {                
                

                #region 时间流逝系统实现
                
                #endregion
            }
            finally
            {
                locker_EveryTimeDo = 0;
            }
        }

        /// <summary>
        /// SetLevel overwrites this in the constructor with the timer interval plus 70, so 2000
        /// only holds before that call.
        /// </summary>
        int timespanToDoGameStep = 2000;  //经过此时间后进行一次GameStep()
        /// <summary>
        /// Milliseconds added up by timer_Tick since the last game step.
        /// </summary>
        int currentTimespanTo = 0; //经过了多长时间了已经(ms)
        /// <summary>
        /// 执行游戏的一次步骤
        /// </summary>
        void DoGameStep()
        {
            // Reset here rather than in timer_Tick, so a step triggered by the Down key also
            // restarts the wait for the next automatic step.
            currentTimespanTo = 0;

            if (!IsMOBJtoStop())
                floor.MOBJ.DownOneLine();
            else
            {
                //落地
                BoolArray s = floor.MOBJ.nowShape;
                // Landing copies each true cell of the current shape into floor_Ground at the
                // piece's row and column plus the cell's offset.
                for (int i = 0; i < s.X; i++)
                    for (int j = 0; j < s.Y; j++)
                        if (s[i, j])
                            floor.floor_Ground[floor.MOBJ.X + i, floor.MOBJ.Y + j] = true;

                // Rows are cleared before the score label and level are updated, so both include
                // the lines removed by this landing.
                if (IsFullLine())
                    ClearFloorGround();
                lblScore.Text = floor.Score.ToString();
                ChangeLevel_ByScore(floor.Score);

                // The preview box is invalidated so its Paint handler redraws the new next piece.
                floor.NextMOBJ();
                picSmall.Invalidate();
                // The game ends when the new piece, at its starting position, already overlaps
                // landed cells or the grid's edges. The timer is stopped and the menus are updated
                // before the message is shown.
                if (!IsAdmitToPlace(floor.MOBJ.nowShape, floor.MOBJ.X, floor.MOBJ.Y)) //新方块没有位置: 游戏结束
                {
                    floor.IsGameOver = true;
                    timer.Enabled = false;
                    setStatusMenus();
                    SoundManager.PlaySound_GameOver();
                    PubClass.Msg_Show("游戏结束! 分数: " + floor.Score);
                }
            }
            // Redraws after either outcome: a piece that moved down, or a landed piece with its
            // successor.
            DrawGameData(DrawGameData_Action.DrawBlock);
        }

        /// <summary>
        /// 形状s放在row行column列时, 是否在地板内且不与已落地的方块重叠
        /// </summary>
        private bool IsAdmitToPlace(BoolArray s, int row, int column)
        {
            // Only true cells are checked, so empty rows or columns of a shape may lie outside the
            // grid; for example, the L piece's shape D has an empty first column and can stand at
            // column -1. A true cell fails if it is at or past the bottom row, outside the
            // columns, or on a landed cell.
            for (int i = 0; i < s.X; i++)
                for (int j = 0; j < s.Y; j++)
                    if (s[i, j] && (row + i >= Floor.FloorLength || column + j < 0 || column + j >= Floor.FloorWidth
                                    || floor.floor_Ground[row + i, column + j]))
                        return false;
            return true;
        }
            #region 游戏逻辑
        /// <summary>
        /// 判断中基本形状是否应该停下来?即落地了
        /// </summary>
        /// <returns></returns>
        public bool IsMOBJtoStop()
        {
            // Draws the floor as a side effect on a new Graphics.
            using (Graphics g = glcMainArea.CreateGraphics())
                floor.DisplayBig(g);
            // Landing is decided by testing the same shape one row lower: if that place is not
            // admitted, the piece stops where it is.
            return !IsAdmitToPlace(floor.MOBJ.nowShape, floor.MOBJ.X + 1, floor.MOBJ.Y);
        }

        /// <summary>
        /// 判断当前有没有满行
        /// </summary>
        public bool IsFullLine()
        {
            // Scans the rows from the top and stops at the first full one.
            for (int i = 0; i < Floor.FloorLength; i++)
                if (IsFullRow(i))
                    return true;
            return false;
        }

        private bool IsFullRow(int row)
        {
            for (int j = 0; j < Floor.FloorWidth; j++)
                if (!floor.floor_Ground[row, j])
                    return false;
            return true;
        }

        /// <summary>
        /// 地板清除
        /// </summary>
        public void ClearFloorGround()
        {
            // Walks from the bottom row up. After a full row is removed, the index stays put,
            // because the row above has moved into it and must be checked too. Example: with rows
            // 18 and 19 full, row 19 is cleared and takes old row 18, which is full, so it is
            // cleared again; the score rises by 20 before the loop moves up.
            for (int i = Floor.FloorLength - 1; i >= 0; )
            {
                if (!IsFullRow(i))
                {
                    i--;
                    continue;
                }
                for (int row = i; row >= 0; row--) //上面的行往下移
                    for (int j = 0; j < Floor.FloorWidth; j++)
                        floor.floor_Ground[row, j] = row > 0 && floor.floor_Ground[row - 1, j];
                // Ten points per cleared row.
                floor.Score += 10;
            }
            // The sound plays once per call, however many rows were removed.
            SoundManager.PlaySound_FullLine();
        }

        #endregion


        #region 玩家控制

        /// <summary>
        /// 判断是否可以检测网络
        /// </summary>
        /// <returns></returns>
        private bool CheckNet()
        {
            int connectionDescription;
            // Returns the wininet connected state; the description flags it writes are not used.
            return InternetGetConnectedState(out connectionDescription, 0);
        }

        /// <summary>
        /// 检查是否有新版本
        /// </summary>
        private void CheckNew()
        {
            string version = ((System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(typeof(Program).Assembly, typeof(System.Reflection.AssemblyFileVersionAttribute))).Version;
            // The update address carries the running file version and PubClass.Soft_flag as query
            // parameters.
            string url = MyDeclare.WebsiteForUpdate + "?Version=" + version + "&Language=" + PubClass.Soft_flag;
            try
            {
                // Process.Start hands the URL to the shell, and any failure is caught and reported
                // together with the URL.
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                PubClass.Msg_Show("无法打开: " + url);
            }
        }

        /// <summary>
        /// 变换形状是否被允许
        /// </summary>
        /// <returns></returns>
        private bool IsAdmitToTurnDirect()
        {
            // Tests the next rotation state's shape at the current origin; a rotation that does
            // not fit is refused rather than shifted.
            return IsAdmitToPlace(floor.MOBJ.NextShape, floor.MOBJ.X, floor.MOBJ.Y);
        }

        /// <summary>
        /// 往左移动 s为下一个形状的布尔矩阵
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool IsAdmittoMoveLeft(BoolArray s)
        {
            // The given shape is tested one column to the left on the current row.
            return IsAdmitToPlace(s, floor.MOBJ.X, floor.MOBJ.Y - 1);
        }

        /// <summary>
        /// 往右移动允许吗?
        /// </summary>
        /// <returns></returns>
        private bool IsAdmittoMoveRight()
        {
            // Tests the current shape one column to the right.
            return IsAdmitToPlace(floor.MOBJ.nowShape, floor.MOBJ.X, floor.MOBJ.Y + 1);
        }
#endregion

        int locker_DrawGameDataDetail = 0;
        private void DrawGameDataDetail(DrawGameData_Action action)
        {
            // Uses the same drop-if-busy flag as the other guarded methods, so a draw request that
            // arrives during a draw is skipped rather than queued.
            if (System.Threading.Interlocked.CompareExchange(ref locker_DrawGameDataDetail, 1, 0) != 0)
                return;//限保证同时只被调用一次 //就获得了出让线程的效果
            try
            {
                // getNewBigGra clears glcMainArea and returns its Graphics, disposed here.
                using (Graphics g = this.CreateGraphics())
                using (Graphics bigg = getNewBigGra(g))
                {
                    // The floor is drawn before the falling piece, so the piece appears on top of
                    // it.
                    if (action.HasFlag(DrawGameData_Action.DrawFloor))
                    {
                        floor.DisplayBig(bigg);
                    }

                    if (action.HasFlag(DrawGameData_Action.DrawBlock))
                    {
                        floor.PrintOnlyMOBJ(bigg);
                    }

                    if (action.HasFlag(DrawGameData_Action.DrawFullLine))
                    {
                        ClearFloorGround(); //地板清除 (x可避免线程竞争)
                    }
                }
            }
            finally
            {
                locker_DrawGameDataDetail = 0;
            }
        }

        /// <summary>
        /// Callers combine values with |, as panel1_Paint does, and the detail method tests them
        /// with HasFlag.
        /// </summary>
        [Flags]
        private enum DrawGameData_Action //指明需要的动作
        {
            DrawFloor = 0,
            DrawBlock = 1,
            DrawFullLine = 2
        }

        /// <summary>
        /// 进行屏幕绘图的方法
        /// </summary>
        /// <param name="action"></param>
        private void DrawGameData(DrawGameData_Action action)
        {
            // When called off the game area's thread, BeginInvoke queues the draw on that thread
            // and returns without waiting; the delegate captures the action value.
            if (this.glcMainArea.InvokeRequired == false)
            {
                this.DrawGameDataDetail(action);
            }
            else
            {                
                this.glcMainArea.BeginInvoke(new Action(delegate()
                {
                    this.DrawGameDataDetail(action);
                }));
            }
        }
        /// <summary>
        /// 根据当前分数改变等级
        /// </summary>
        /// <param name="newScore"></param>
        private void ChangeLevel_ByScore(int newScore)
        {
            // One level per 100 points, capped at 5: 250 points gives 1 + 2 = 3, and 600 gives 7,
            // which is capped to 5.
            int newLevel = Math.Min(1 + newScore / 100, 5); //每100分升一级
            // Score never lowers the level, and a higher level chosen from the menu is kept.
            if (newLevel <= level)
                return;
            // The stored character name is moved up when the new level exceeds the level it stands
            // for; the level menu later enables items up to that stored level.
            if (PubClass.GlobalString.ID_CharLevel(PubClass.GlobalString.CurrentCharName) < newLevel)
                PubClass.GlobalString.CurrentCharName = PubClass.GlobalString.CharLevelName(newLevel);
            SetLevel(newLevel);
            SoundManager.PlaySound_LevelUp();
            // The method returns early unless the level rises, so this plays when level 5 is
            // reached from a lower level.
            if (newLevel == 5)
                SoundManager.PlaySound_Win();
        }

        private Prinenix.ForOpenTK.EventBasedInput.KeyboardEventProvider keyboardEventProvider;
        private Prinenix.ForOpenTK.EventBasedInput.JoystickEventProvider joystickEventProvider;
       


        /// <summary>
        /// P and Up (pause and rotate) are taken from the KeyDownOnce event, while Left, Right and
        /// Down come from KeyDown below.
        /// </summary>
        private void keyboardEventProvider_KeyDownOnce(object sender, KeyboardEventProvider.EventArg arg)
        {
            if (arg.Contains(Key.P))
                PostInput(Key.P);
            if (arg.Contains(Key.Up))
                PostInput(Key.Up);
        }

        private int locker_DealInputs = 0;
        private void keyboardEventProvider_KeyDown(object sender, KeyboardEventProvider.EventArg arg)
        {
            foreach (Key key in new[] { Key.Left, Key.Right, Key.Down })
                if (arg.Contains(key))
                    PostInput(key);
        }

        /// <summary>
        /// Axis directions map to the same moves as the arrow keys.
        /// </summary>
        private void joystickEventProvider_ButtonsDown(object sender, JoystickEventProvider.EventArg arg)
        {
            if (arg.AxisLeft)
                PostInput(Key.Left);
            if (arg.AxisRight)
                PostInput(Key.Right);
            if (arg.AxisDown)
                PostInput(Key.Down);
        }

        /// <summary>
        /// Button0 rotates like Up, and Button1 toggles pause like P.
        /// </summary>
        private void joystickEventProvider_ButtonsDownOnce(object sender, JoystickEventProvider.EventArg arg)
        {
            if (arg.ContainsButton(JoystickButton.Button0))
                PostInput(Key.Up);
            if (arg.ContainsButton(JoystickButton.Button1))
                PostInput(Key.P);
        }

        /// <summary>
        /// 输入线程送来的按键, 交给界面线程的DealInputs
        /// </summary>
        private void PostInput(Key targetCmd)
        {
            // BeginInvoke on the form runs DealInputs on the UI thread and lets the posting thread
            // continue without waiting.
            this.BeginInvoke(new Action(delegate()
            {
                DealInputs(targetCmd);
            }));
        }

        /// <summary>
        /// 玩家的任何按键，都集中处理
        /// </summary>
        /// <param name="targetCmd">指定的输入</param>
        private void DealInputs(Key targetCmd)
        {
            // A re-entrant call that starts while another is still inside is dropped, not
            // deferred.
            if (System.Threading.Interlocked.CompareExchange(ref locker_DealInputs, 1, 0) != 0)
                return;//限保证同时只被调用一次
            try
            {
                    //---
                    if (targetCmd == Key.P && !floor.IsGameOver)
                    {
                        暂停ToolStripMenuItem_Click(暂停ToolStripMenuItem, null);
                        return;
                    }

                    // Pause is checked whenever the timer is stopped, so other keys are also
                    // ignored before a game starts and after it ends.
                    if (暂停ToolStripMenuItem.Checked)  //暂停后,其他按键无效
                    {
                        return;
                    }


                    //---
                    if (targetCmd == Key.Right)
                    {
                        // A move is applied only when the shifted position is admitted; otherwise
                        // the key changes nothing, but the redraw still runs.
                        if (IsAdmittoMoveRight())
                            floor.MOBJ.MoveRight();
                    }
                    else if (targetCmd == Key.Left)
                    {
                        if (IsAdmittoMoveLeft(floor.MOBJ.nowShape))
                            floor.MOBJ.MoveLeft();
                    }

                    //---
                    if (targetCmd == Key.Up)
                    {
                        if (IsAdmitToTurnDirect())
                            floor.MOBJ.turnDirect();
                    }

                    //---
                    if (targetCmd == Key.Down)
                    {
                        // Down runs a whole game step, which can land the piece and bring in the
                        // next one, and it resets the step counter.
                        DoGameStep();
                    }
                    // Any key that gets past the pause check leads to a redraw of the falling
                    // piece.
                    DrawGameData(DrawGameData_Action.DrawBlock);
            }
            finally
            {
                locker_DealInputs = 0;
            }
        }

        private void PauseIfGaming()
        {
            // Only toggles when the timer is running, so losing focus can pause a game but never
            // resume one.
            if (this.timer.Enabled)
                暂停ToolStripMenuItem_Click(this.暂停ToolStripMenuItem, null);
        }
#region 主界面

        /// <summary>
        /// 设置暂停游戏菜单状态
        /// </summary>
        public void setStatusMenus()
        {
            // Pause's checked state mirrors a stopped timer, and DealInputs relies on it to ignore
            // keys.
            this.暂停ToolStripMenuItem.Checked = !this.timer.Enabled; //不在运行时按键无效
            if (this.timer.Enabled)
            {
                this.开始ToolStripMenuItem.Enabled = false;
                this.暂停ToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.开始ToolStripMenuItem.Enabled = true;
                this.暂停ToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// 得到填充新的大图的图形
        /// </summary>
        /// <returns></returns>
        public Graphics getNewBigGra(Graphics g)
        {
            // Fills the control with its back colour through the returned Graphics.
            Graphics gResult = this.glcMainArea.CreateGraphics();
            // The caller owns the returned Graphics and must dispose it, as DrawGameDataDetail
            // does with using.
            using (SolidBrush brush = new SolidBrush(this.glcMainArea.BackColor))
                gResult.FillRectangle(brush, this.glcMainArea.ClientRectangle);
            gResult.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            return gResult;
        }

        /// <summary>
        /// 得到填充新的小图的图形
        /// </summary>
        /// <returns></returns>
        public Graphics getNewSmallGra(Graphics g)
        {
            // Same as getNewBigGra but for the preview box; disposing the returned Graphics is the
            // caller's job.
            Graphics gResult = this.picSmall.CreateGraphics();
            using (SolidBrush brush = new SolidBrush(this.picSmall.BackColor))
                gResult.FillRectangle(brush, this.picSmall.ClientRectangle);
            gResult.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            return gResult;
        }

        /// <summary>
        /// 面板1的绘制方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // A repaint of the side panel also redraws the game area.
            this.DrawGameData(DrawGameData_Action.DrawFloor| DrawGameData_Action.DrawBlock);  //重绘地板和方块
        }

        /// <summary>
        /// 小picturebox的绘制方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSmall_Paint(object sender, PaintEventArgs e)
        {
            // Draws the next piece with this paint event's Graphics, so it is redrawn whenever
            // picSmall is invalidated, as after each landing.
            floor.MOBJNext.DisplaySmall(e.Graphics);
        }

        /// <summary>
        /// 大界面的绘制方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBig_Paint(object sender, PaintEventArgs e)
        {

        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PubClass.About.Dialog();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Pre_EveryTimeDo();

            // Steps are counted in whole ticks. Example: with a 100 ms interval the threshold is
            // 170, which is reached on the second tick, giving a step every 200 ms; with 10 ms,
            // the threshold of 80 takes eight ticks.
            currentTimespanTo += timer.Interval;

            if (currentTimespanTo >= timespanToDoGameStep)           
                DoGameStep(); //每过一段时间，进行GameStep
           

        }

        private void 开始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
                    // A new Floor is made only after a game over; otherwise Start resumes the
                    // paused game with its pieces and score.
                    if (floor.IsGameOver) //新游戏
                    {
                        floor = new Floor();
                        lblScore.Text = "0";
                        picSmall.Invalidate();
                    }
                    //继续游戏
                    this.timer.Enabled = true;
                    this.setStatusMenus();
                    this.picPause.Visible = false;            
          
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }       

        private void 暂停ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the timer, and the menu states and pause picture then follow the new state.
            timer.Enabled = !timer.Enabled;           
            this.setStatusMenus();
            this.picPause.Visible = !timer.Enabled;
        }

        private void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update page opens only when wininet reports a connection.
            if (CheckNet())
            {
                CheckNew();
            }
        }

        private void 操作说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmHelp help = new frmHelp())
                help.ShowDialog(this);
        }

        private void 级魔法学徒ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           SetLevel(1);           
        }

        private void SetLevel(int newLevel,bool ShowPictureText=true)
        {
            level = newLevel;
            this.lblLevelName.Text = PubClass.GlobalString.CharLevelName(level);
            this.lblLevelName.Tag = level;
            {
                // Loads the resource named level_name_ plus the level, such as level_name_3; as
                // Image yields null when no such image is found.
                this.picLevel.Image= Properties.Resources.ResourceManager.GetObject("level_name_" + this.lblLevelName.Tag) as Image;
            }
            
            // Each level takes 3 ms off the configured interval, with 10 ms as the lowest value.
            // The step threshold follows the interval, so higher levels step sooner.
            timer.Interval = PubClass.GlobalString.m_Interval - 3 * level;
            if (timer.Interval <= 10)
                timer.Interval = 10;
            timespanToDoGameStep = timer.Interval + 70;

            // Every level change is saved to the config file, including the one from the
            // constructor.
            PubClass.GlobalString.Write_ConfigFile_DefaultLevel(level);
        }

        private void 级魔导士ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLevel(2);            
        }

        private void 级魔导师ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLevel(3);            
        }

        private void 级魔神ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLevel(4);
        }

        private void 级魔界至尊ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLevel(5);            
        }

        private void frmMain_Deactivate(object sender, EventArgs e)
        {
            // Losing focus pauses a running game.
            PauseIfGaming();
        }

       

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Keyboard events start at once, while joystick events are enabled only when the
            // input-device menu opens.
            keyboardEventProvider = new KeyboardEventProvider(0);
            joystickEventProvider = new JoystickEventProvider(0);
            keyboardEventProvider.KeyDown += keyboardEventProvider_KeyDown;
            keyboardEventProvider.KeyDownOnce += keyboardEventProvider_KeyDownOnce;
            joystickEventProvider.ButtonsDown += joystickEventProvider_ButtonsDown;
            joystickEventProvider.ButtonsDownOnce += joystickEventProvider_ButtonsDownOnce;
            keyboardEventProvider.EnableToProvide();
            Application.ApplicationExit += delegate  //关闭时停止输入线程
            {
                keyboardEventProvider.Dispose();
                joystickEventProvider.Dispose();
            };
            Isloaded = true;
        }

        private void panBorder_Paint(object sender, PaintEventArgs e)
        {
            // A paint that arrives before Load has finished detaches this handler, though the
            // border is still drawn for that paint.
            if (!Isloaded)
                ((Panel)sender).Paint -= panBorder_Paint;

            ((Panel)sender).BackColor = Color.FromArgb(64, 0, 0, 0);
            Graphics g = ((Panel)sender).CreateGraphics();
            int n = 3;
            // Half-transparent pens 3 pixels wide draw short white strokes at the top-left corner
            // and black ones at the bottom-right, each n = 3 pixels long.
            Pen p = new Pen(Color.FromArgb(128, Color.White), 3);
            g.DrawLine(p, n, 0, 0, 0);
            g.DrawLine(p, 0, n, 0, 0);
            p.Color = Color.FromArgb(128, Color.Black);
            g.DrawLine(p, ((Panel)sender).Width, ((Panel)sender).Height - n, ((Panel)sender).Width, ((Panel)sender).Height);
            g.DrawLine(p, ((Panel)sender).Width - n, ((Panel)sender).Height, ((Panel)sender).Width, ((Panel)sender).Height);
            p.Dispose();
            g.Dispose();
        }

        private void glcMainArea_Paint(object sender, PaintEventArgs e)
        {            
            // Clears the GL colour buffer, draws a white quad strip with texture coordinates
            // spanning 0 to 1, and swaps buffers.
            GL.Clear(ClearBufferMask.ColorBufferBit);

            // Any exception from the GL calls or the drawing below is caught and ignored.
            try
            {
                GL.Color3(1f, 1f, 1f);
                GL.Begin(BeginMode.QuadStrip);
                {
                    GL.TexCoord2(0.0f, 0.0f);
                    GL.Vertex2(0.0f, 0.8f); //vertex

                    GL.TexCoord2(1.0f, 0.0f);
                    GL.Vertex2(1.0f, 0.8f);

                    GL.TexCoord2(0.0f, 1.0f);
                    GL.Vertex2(0.0f, 0.0f);

                    GL.TexCoord2(1.0f, 1.0f);
                    GL.Vertex2(1.0f, 0.0f);
                }
                GL.End();
               
                glcMainArea.SwapBuffers();               
                // GDI drawing comes after SwapBuffers, so the floor and piece are drawn over the
                // presented GL frame.
                DrawGameDataDetail(DrawGameData_Action.DrawBlock); //GL清除了画面, 重画地板和方块
            }
            catch (Exception)
            {

            }
        }
        
        #region 纹理入口

        private void SetupViewport()
        {
            int w = glcMainArea.Width;
            int h = glcMainArea.Height;
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // Orthographic projection in pixel units, with the origin at the bottom-left and
            // covering the control's size; the viewport matches it.
            GL.Ortho(0, w, 0, h, -1, 1);           
            GL.Viewport(0, 0, w, h);            
        }

        private void CreateTexture()
        {
            int BLOCKTEXNUM = 0,
                BACKGROUNDTEXNUM = 0;

            // Paths are built from the current working directory, and each bitmap is disposed
            // after upload because TexImage2D has already copied its pixels.
            Bitmap pic = (Bitmap)Bitmap.FromFile(System.Environment.CurrentDirectory + "\\Resources\\" + @"Graphics\Textures\blocks.png");
            CreateImageTexture(TextureKey.Block, pic, ref BLOCKTEXNUM, TextureMinFilter.Linear, TextureMagFilter.Linear);
            pic.Dispose();

            pic = (Bitmap)Bitmap.FromFile(System.Environment.CurrentDirectory + "\\Resources\\" + @"Graphics\Textures\background.png");
            CreateImageTexture(TextureKey.Block, pic, ref BACKGROUNDTEXNUM, TextureMinFilter.Linear, TextureMagFilter.Linear);
            pic.Dispose();
        }

        private void CreateImageTexture(TextureKey keyname, Bitmap bmpdata, ref int textureID, TextureMinFilter MinFilter = TextureMinFilter.Linear, TextureMagFilter MagFilter = TextureMagFilter.Linear)
        {
            // Creates one texture name; the key selects unit 0 for Block and unit 1 for any other
            // key before binding.
            GL.GenTextures(1, out textureID);

            if (keyname == TextureKey.Block)
            {
                GL.ActiveTexture(TextureUnit.Texture0);
            }
            else
            {
                GL.ActiveTexture(TextureUnit.Texture1);
            }
            GL.BindTexture(TextureTarget.Texture2D, textureID);

          

            // Load data into texture   //http://www.java2s.com/Code/CSharp/GUI-Windows-Form/Convertformatofimage.htm
            System.Drawing.Imaging.BitmapData data = bmpdata.LockBits(new Rectangle(0, 0, bmpdata.Width, bmpdata.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly,
                System.Drawing.Imaging.PixelFormat.Format32bppRgb);




            // Bitmap data is locked as 32bpp, whose bytes run B, G, R, A: uploaded as Bgra.
            GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, data.Width, data.Height, 0,
                          OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);


            // Unlocking comes after TexImage2D, which reads from Scan0 while the bits are locked.
            bmpdata.UnlockBits(data);


            // The filters apply to the texture still bound on the active unit.
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)MinFilter);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)MagFilter);
        }

        #endregion

        private void inputDeviceToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The list is rebuilt each time the menu opens: joystick slots 0 to 3 are checked, and
            // each connected one becomes an item tagged with its index.
            this.inputDeviceToolStripMenuItem.DropDownItems.Clear();
            for (int counts = 0; counts < 4; counts++)
            {

                if (OpenTK.Input.Joystick.GetState(counts).IsConnected)
                {
                    ToolStripItem item = this.inputDeviceToolStripMenuItem.DropDownItems.Add(counts.ToString());
                    item.Tag = counts;
                    item.Click += new EventHandler(JoystickNewItem_Click);
                }

            }

            // Joystick events are enabled with the current target ID and the timer interval.
            this.joystickEventProvider.EnableJoyStickEvents(TargetJoystickID, this.timer.Interval);

        }


        private void JoystickNewItem_Click(object sender, EventArgs e)
        {
            // The Tag set when the item was created holds the slot index.
            this.TargetJoystickID = (int)((ToolStripMenuItem)sender).Tag;
            this.joystickEventProvider.ModifyTargetJoystickID(TargetJoystickID);
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void menuStrip1_MenuActivate(object sender, EventArgs e)
        {
            // The retrieve interval is set to the timer interval only for the connection check,
            // and finally resets it to 0 even if the check throws.
            joystickEventProvider.JoystickRetrieveInterval = timer.Interval;
            try
            {
                if (joystickEventProvider.IsJoystickConnectedAndEnabled(TargetJoystickID) == true)
                {
                    inputDeviceToolStripMenuItem.Text = "输入设备(J" + TargetJoystickID + ")ⓢ";
                  
                }
                else
                {
                    inputDeviceToolStripMenuItem.Text = "输入设备(J未检测到)ⓕ";                  
                }

            }
            finally
            {
                joystickEventProvider.JoystickRetrieveInterval = 0;
            }
        }

        private void 等级LToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Items up to the unlocked level are enabled; for example, a stored level of 3 enables
            // the first three.
            int targetLevel = PubClass.GlobalString.ID_CharLevel(PubClass.GlobalString.CurrentCharName);
            this.级魔法学徒ToolStripMenuItem.Enabled = targetLevel >= 1;
            this.级魔导士ToolStripMenuItem.Enabled = targetLevel >= 2;
            this.级魔导师ToolStripMenuItem.Enabled = targetLevel >= 3;
            this.级魔神ToolStripMenuItem.Enabled = targetLevel >= 4;
            this.级魔界至尊ToolStripMenuItem.Enabled = targetLevel >= 5;
        }

        private void ReservedMethodA()
        {
        }

        private void ReservedMethodB()
        {

        }

#endregion

    }
}
