/*
 * Drives a real main window through its private step, input and menu handlers. The tests check
 * falling, landing, line clearing, scoring, collisions, pausing, game over, rank, piece drawing
 * and texture upload. Each test gets a new window with a game started, then reads or edits
 * floor_Ground to set up its case; floor_Ground is indexed [row, column], with row 0 at the top.
 * Step runs one game tick, Press sends one key, and StepUntilNextPiece keeps ticking until the
 * falling piece is replaced.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using OpenTK.Input;
using OpenTK.Graphics.OpenGL;
using PixelFormat = OpenTK.Graphics.OpenGL.PixelFormat;
using Xunit;

namespace 俄罗斯方块.Tests
{
    public class GameTests : IDisposable
    {
        readonly frmMain main;
        readonly Floor floor;

        public GameTests()
        {
            // Deleting the saved config makes the game start from the default level and rank,
            // whatever earlier tests stored.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt"));
            main = new frmMain();
            floor = Reflect.Get<Floor>(main, "floor");
            Reflect.Call(main, "开始ToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        public void Dispose()
        {
            main.Dispose();
        }

        void Step()
        {
            Reflect.Call(main, "DoGameStep");
        }

        void Press(Key key)
        {
            Reflect.Call(main, "DealInputs", key);
        }

        void StepUntilNextPiece()
        {
            MOBJ_Base falling = floor.MOBJ;
            // 19 ticks is more than the 18 rows a piece can fall, so a piece that never settles
            // fails the assert instead of looping forever.
            for (int n = 0; n <= Floor.FloorLength && floor.MOBJ == falling; n++)
                Step();
            Assert.NotSame(falling, floor.MOBJ);
        }

        [Fact]
        public void PieceFallsLandsAndTheNextOneComes()
        {
            MOBJ_Base next = floor.MOBJNext;
            int row = floor.MOBJ.X;
            Step();
            // X is the row, so one tick moves the piece down by one row.
            Assert.Equal(row + 1, floor.MOBJ.X);

            StepUntilNextPiece();
            Assert.Same(next, floor.MOBJ);
            Assert.NotSame(next, floor.MOBJNext);
            // The queued piece has become current at the top row, and a different piece is now
            // queued.
            Assert.Equal(0, floor.MOBJ.X);
            int landed = 0;
            for (int j = 0; j < Floor.FloorWidth; j++)
                if (floor.floor_Ground[Floor.FloorLength - 1, j]) landed++;
            Assert.True(landed > 0);
        }

        [Fact]
        public void FullRowsVanishRowsAboveMoveDownAndScore()
        {
            int bottom = Floor.FloorLength - 1;
            for (int j = 0; j < Floor.FloorWidth; j++)
                floor.floor_Ground[bottom, j] = floor.floor_Ground[bottom - 2, j] = true;
            floor.floor_Ground[bottom - 1, 0] = floor.floor_Ground[bottom - 3, 0] = true;

            StepUntilNextPiece();

            // Two cleared rows give 20 points. Each row above drops by the number of cleared rows
            // below it: row 16 drops one to row 17, and row 14 drops two to row 16, so both keep
            // their block in column 0.
            Assert.Equal(20, floor.Score);
            Assert.Equal("20", Reflect.Get<Label>(main, "lblScore").Text);
            Assert.False(main.IsFullLine());
            for (int j = 0; j < Floor.FloorWidth; j++)
                Assert.Equal(j == 0, floor.floor_Ground[bottom, j]);
            Assert.True(floor.floor_Ground[bottom - 1, 0]);
        }

        [Fact]
        public void WallsLandedBlocksAndTurnsThatDoNotFitAreRefused()
        {
            floor.MOBJ = new MOBJ_Line(); // 5 rows × 1 column at row 0, column 0
            // At column 0 the wall refuses Left, so Y stays 0.
            Press(Key.Left);
            Assert.Equal(0, floor.MOBJ.Y);

            // The line covers rows 0 to 4, so a block at row 2 of column 1 refuses the move right.
            floor.floor_Ground[2, 1] = true;
            Press(Key.Right);
            Assert.Equal(0, floor.MOBJ.Y);

            floor.floor_Ground[0, 3] = true; // the turned line needs row 0, columns 0..4
            Press(Key.Up);
            // The turn is refused and Status stays 0, because the turned shape would overlap the
            // block.
            Assert.Equal(0, floor.MOBJ.Status);

            floor.floor_Ground[0, 3] = floor.floor_Ground[2, 1] = false;
            // With both blocks removed, Right moves the line to column 1, and the turn then
            // succeeds with Status 1 while keeping that column. Down moves the piece one row.
            Press(Key.Right);
            Press(Key.Up);
            Assert.Equal(1, floor.MOBJ.Y);
            Assert.Equal(1, floor.MOBJ.Status);
            Press(Key.Down);
            Assert.Equal(1, floor.MOBJ.X);
        }

        [Fact]
        public void KeysButPDoNothingWhilePaused()
        {
            int column = floor.MOBJ.Y;
            // P pauses by disabling the timer, and DealInputs then ignores Left. A second P
            // resumes play, so Left moves the piece one column.
            Press(Key.P);
            Assert.False(Reflect.Get<Timer>(main, "timer").Enabled);
            Press(Key.Left);
            Assert.Equal(column, floor.MOBJ.Y);
            Press(Key.P);
            Press(Key.Left);
            Assert.Equal(column - 1, floor.MOBJ.Y);
        }

        [Fact]
        public void NoRoomForTheNewPieceEndsTheGameAndStartBeginsANewOne()
        {
            // Columns 1 to 9 are filled on every row, so no piece has room, and the next tick ends
            // the game. DialogCloser closes the game-over box that this raises.
            for (int i = 0; i < Floor.FloorLength; i++)
                for (int j = 1; j < Floor.FloorWidth; j++)
                    floor.floor_Ground[i, j] = true;

            using (DialogCloser.Start())
                Step();

            Assert.True(floor.IsGameOver);
            Assert.True(Reflect.Get<ToolStripMenuItem>(main, "开始ToolStripMenuItem").Enabled);

            // Starting again replaces the board object with a fresh one at score 0.
            Reflect.Call(main, "开始ToolStripMenuItem_Click", null, EventArgs.Empty);
            Floor newFloor = Reflect.Get<Floor>(main, "floor");
            Assert.NotSame(floor, newFloor);
            Assert.False(newFloor.IsGameOver);
            Assert.Equal(0, newFloor.Score);
        }

        [Fact]
        public void HundredPointsRaiseLevelAndRank()
        {
            // With 100 points, ChangeLevel_ByScore sets the rank both on the label and in
            // GlobalString. The test then checks that the level and rank still hold after
            // FillConfig runs.
            Reflect.Call(main, "ChangeLevel_ByScore", 100);
            Assert.Equal("魔导士", Reflect.Get<Label>(main, "lblLevelName").Text);
            Assert.Equal("魔导士", PubClass.GlobalString.CurrentCharName);
            PubClass.GlobalString.FillConfig("");
            Assert.Equal(2, PubClass.GlobalString.DefaultLevel);
            Assert.Equal("魔导士", PubClass.GlobalString.CurrentCharName);
        }

        [Fact]
        public void EveryPieceDrawsItsShapeInEveryStatus()
        {
            // Seven piece kinds, each turned through four statuses by turnDirect in the loop
            // header.
            foreach (MOBJ_Base piece in new MOBJ_Base[] { new MOBJ_Cube(), new MOBJ_Line(), new MOBJ_L_left(),
                new MOBJ_L_right(), new MOBJ_Soil(), new MOBJ_Z_left(), new MOBJ_Z_right() })
                for (int turn = 0; turn < 4; turn++, piece.turnDirect())
                {
                    BoolArray shape = piece.nowShape;
                    using (Bitmap bmp = new Bitmap(120, 120))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                            piece.DisplaySmall(g);
                        int cells = 0;
                        for (int i = 0; i < shape.X; i++)
                            for (int j = 0; j < shape.Y; j++)
                            {
                                if (shape[i, j]) cells++;
                                // DisplaySmall draws each cell as a 20-pixel square, so the centre
                                // of cell [i, j] is at x = j*20+10, y = i*20+10; for example, row
                                // 1, column 2 is sampled at (50, 30). Filled cells must carry the
                                // piece colour, and empty cells must stay transparent.
                                if (shape[i, j]) Assert.Equal(piece.Color.ToArgb(), bmp.GetPixel(j * 20 + 10, i * 20 + 10).ToArgb());
                                Assert.Equal(shape[i, j], bmp.GetPixel(j * 20 + 10, i * 20 + 10).A != 0);
                            }
                        // Every shape in every status must have 4 or 5 cells forming one connected
                        // block.
                        Assert.InRange(cells, 4, 5);
                        Assert.True(IsConnected(shape), piece.GetType().Name + " status " + piece.Status);
                    }
                }
        }

        [Fact]
        public void TexturesKeepTheBitmapsColours()
        {
            // The GL control needs a window handle and a current context before any GL call.
            OpenTK.GLControl glc = Reflect.Get<OpenTK.GLControl>(main, "glcMainArea");
            Assert.NotEqual(IntPtr.Zero, glc.Handle);
            glc.MakeCurrent();
            using (Bitmap red = new Bitmap(1, 1))
            {
                red.SetPixel(0, 0, Color.Red);
                Reflect.Call(main, "CreateImageTexture", Business.TextureKey.Block, red, 0,
                    TextureMinFilter.Linear, TextureMagFilter.Linear);
            }
            byte[] rgba = new byte[4];
            // Reads back level 0 of the texture bound to Texture2D as RGBA bytes. Red must come
            // back as 255, 0, 0, which shows the upload kept the channel order.
            GL.GetTexImage(TextureTarget.Texture2D, 0, PixelFormat.Rgba, PixelType.UnsignedByte, rgba);
            Assert.Equal(new byte[] { 255, 0, 0 }, new[] { rgba[0], rgba[1], rgba[2] });
        }

        /// <summary>
        /// Flood-fills in four directions from the first filled cell. The shape counts as connected
        /// when every filled cell was reached; an empty shape gives 0 == 0 and also counts as
        /// connected.
        /// </summary>
        static bool IsConnected(BoolArray shape)
        {
            bool[,] seen = new bool[shape.X, shape.Y];
            int total = 0, reached = 0;
            Action<int, int> visit = null;
            visit = (i, j) =>
            {
                if (i < 0 || j < 0 || i >= shape.X || j >= shape.Y || seen[i, j] || !shape[i, j]) return;
                seen[i, j] = true;
                reached++;
                visit(i + 1, j); visit(i - 1, j); visit(i, j + 1); visit(i, j - 1);
            };
            for (int i = 0; i < shape.X; i++)
                for (int j = 0; j < shape.Y; j++)
                    if (shape[i, j] && total++ == 0) visit(i, j);
            return reached == total;
        }
    }
}
