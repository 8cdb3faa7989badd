/*
 * Checks that the entry point shows Form1, and that WindPositionManager places child windows right
 * of a parent, tiling down then across, wrapping, restarting after ResetParam and pulling a child
 * back when the parent sits near the screen's right edge.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ImmunochromatoReaderPro;
using Xunit;

namespace Tests
{
    public class Form1Tests
    {
        [Fact]
        public void MainOpensForm1()
        {
            Form opened = null;
            // A WinForms timer ticks inside the message loop that Main starts; closing the open
            // form ends Application.Run, so the Invoke below returns instead of blocking.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                opened = Application.OpenForms[0];
                opened.Close();
            };
            timer.Start();
            // Main takes no parameters, so Invoke gets null arguments.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Assert.IsType<Form1>(opened);
        }

        [Fact]
        public void ChildWindowsTileDownThenAcrossThenBackAndReset()
        {
            using (var form1 = new Form1())
            {
                form1.SetBounds(10, 20, 300, 400);
                // Children 200x150 on a 750x700 screen: three fit in a column (the next would pass
                // 700 - 2 * 150 below the top), and a third column would pass 750 - 2 * 200.
                var manager = new WindPositionManager(new Size(200, 150), new Size(750, 700), 200, 150);
                var places = new List<Point>();
                for (int i = 0; i < 7; i++)
                {
                    manager.CalcPosition(form1);
                    places.Add(new Point(manager.NewX, manager.NewY));
                }
                // The first column is the parent's right edge, 10 + 300 = 310, and the first row
                // its top, 20; rows step 150 and columns 200, and the seventh call wraps to the
                // first place.
                Assert.Equal(new[]
                {
                    new Point(310, 20), new Point(310, 170), new Point(310, 320),
                    new Point(510, 20), new Point(510, 170), new Point(510, 320),
                    new Point(310, 20),
                }, places);

                manager.CalcPosition(form1);
                // After ResetParam the next call starts again at the first place, wherever the
                // sequence had reached.
                manager.ResetParam();
                manager.CalcPosition(form1);
                Assert.Equal(new Point(310, 20), new Point(manager.NewX, manager.NewY));
            }
        }

        [Fact]
        public void ChildWindowPastTheRightEdgeIsPulledBack()
        {
            using (var form1 = new Form1())
            {
                form1.SetBounds(700, 20, 300, 400);
                var manager = new WindPositionManager(new Size(200, 150), new Size(750, 700), 200, 150);
                manager.CalcPosition(form1);
                // The parent's right edge is 1000, beyond the 750-wide screen, so NewX is 720
                // instead.
                Assert.Equal(720, manager.NewX);
            }
        }
    }
}
