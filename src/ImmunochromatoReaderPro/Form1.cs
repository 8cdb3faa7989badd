/*
 * Main window with a grid bound to a two-column table, a button that saves that table as CSV
 * through GetFileName, and buttons that open plain child windows placed by one shared
 * WindPositionManager or restart that placement.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImmunochromatoReaderPro
{
    public partial class Form1 : Form
    {
        //子ウィンドウの大きさ
        private readonly Size childSize = new Size(240, 160);
        private readonly DataTable table = new DataTable();
        private readonly GetFileName getFileName = new GetFileName();
        private readonly WindPositionManager windPositionManager;

        public Form1()
        {
            InitializeComponent();
            table.Columns.Add("名前", typeof(string));
            table.Columns.Add("値", typeof(double));
            dataGridView1.DataSource = table;
            //子ウィンドウの幅と高さずつずらして並べる
            windPositionManager = new WindPositionManager(childSize, Screen.PrimaryScreen.WorkingArea.Size,
                                                          childSize.Width, childSize.Height);
        }

        //表をCSVに保存
        private void buttonSaveCsv_Click(object sender, EventArgs e)
        {
            // The suggested name is a timestamp plus this instance's running suffix, e.g. the
            // stamp with _0 on the first save and _1 on the next.
            string title = getFileName.GetNextFileName(GetFileName.DateTimeToString());
            if (getFileName.GetCSVFileName(title) == DialogResult.OK)
            {
                // Passing true writes the column names as a header row; nothing is written unless
                // GetCSVFileName returns OK.
                GetFileName.DataTableToCsv(table, getFileName.FileName, true);
                //次回は保存したフォルダから開く
                getFileName.strCurrentDirectory = Path.GetDirectoryName(getFileName.FileName);
            }
        }

        //子ウィンドウを開く
        private void buttonOpenChild_Click(object sender, EventArgs e)
        {
            // CalcPosition must run before NewX and NewY are read; the first child lands at this
            // form's right edge level with its top, and later ones step down, then across.
            windPositionManager.CalcPosition(this);
            Form child = new Form();
            child.Text = "子ウィンドウ";
            // Manual start position makes the Location set below take effect.
            child.StartPosition = FormStartPosition.Manual;
            child.Size = childSize;
            child.Location = new Point(windPositionManager.NewX, windPositionManager.NewY);
            child.Show();
        }

        //子ウィンドウの位置を最初に戻す
        private void buttonResetPosition_Click(object sender, EventArgs e)
        {
            windPositionManager.ResetParam();
        }
    }
}
