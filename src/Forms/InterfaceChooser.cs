/*
 * A modal picker that lays out interface rows from a JSON array as pages of buttons. The
 * constructor turns the array into a DataTable, sizes the grid and creates hidden buttons named
 * Item_1 to Item_N. FreshButton filters by name, clamps the page, rebuilds the buttons and fills
 * the slots of the current page. Clicking a button, or pressing the letter that matches a shown
 * row's InterfaceNO, stores that row in drSelectedInterface and closes the form with OK. Escape
 * closes it with No. CURRENT_PAGE and dtInterface are shared by every paging and refresh path.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace IxlaVik.Forms
{
    public partial class InterfaceChooser : Form
    {
        const int ITEM_WIDTH = 300;
        const int ITEM_HEIGTH = 80;
        const int ITEM_ROW_SPACE = 6;
        const int ITEM_COL_SPACE = 8;
        int PAGE_SIZE;
        int ITEM_ROWS;//自动计算
        int ITEM_COLS;//自动计算
        /// <summary>
        /// The page number is 1-based, so page n begins at row (n-1)*PAGE_SIZE.
        /// </summary>
        int CURRENT_PAGE = 1;

        DataTable dtInterface = new DataTable();
        /// <summary>
        /// Holds the full, unfiltered list; dtInterface is the filtered view, and it is null when
        /// nothing matches.
        /// </summary>
        DataTable dtOriginalInterface = new DataTable();

        /// <summary>
        /// Set only in Btn_Click; the caller reads it after the dialog returns OK.
        /// </summary>
        public DataRow drSelectedInterface;

        public InterfaceChooser(JArray ja)
        {
            InitializeComponent();
            try
            {
                this.KeyPreview = true;
                // Grid size is fixed once from the room that pnlClient fills between the top and
                // bottom panels (it is not docked yet): 631/(300+8) gives 2 columns and
                // (438-43-43)/(80+6) gives 4 rows, so PAGE_SIZE is 8.
                ITEM_COLS = pnlClient.Width / (ITEM_WIDTH + ITEM_COL_SPACE);
                ITEM_ROWS = (ClientSize.Height - pnlTop.Height - pnlBottom.Height) / (ITEM_HEIGTH + ITEM_ROW_SPACE);
                PAGE_SIZE = ITEM_COLS * ITEM_ROWS;//每页显示数量
                CreateItemButton();
                MaximizeBox = false;
                MinimizeBox = false;
                FormBorderStyle = FormBorderStyle.Sizable;
                FormBorderStyle = FormBorderStyle.Fixed3D;
                StartPosition = FormStartPosition.CenterScreen;
                // Newtonsoft takes the column names from the JSON keys, and the rest of the form
                // needs "InterfaceName" and "InterfaceNO" columns.
                dtOriginalInterface = (DataTable)ja.ToObject(typeof(DataTable));
                dtInterface = dtOriginalInterface;

            }
            catch (Exception e)
            {
                // Rethrows a new exception whose text is a prefix plus the inner message.
                throw new Exception("InterfaceChooser构造出错：" + e.Message);
            }

        }
        /// <summary>
        /// 过滤接口数据源，以适应快速定位功能
        /// </summary>
        /// <returns></returns>
        private DataTable FilterInterfaceList()
        {
            string filterStr = tbLocate.Text;
            // string.Contains is a case-sensitive ordinal match, so an empty box keeps every row.
            var filterdList = dtOriginalInterface.AsEnumerable().Where(p => p.Field<string>("InterfaceName").Contains(filterStr));
            // CopyToDataTable throws on an empty sequence, so no match gives null, and callers
            // treat null as zero rows.
            if (filterdList.Count() > 0)
            {
                var dt = filterdList.CopyToDataTable();
                return dt;
            }
            else return null;
        }

        /// <summary>
        /// Creates ITEM_ROWS*ITEM_COLS hidden buttons, numbered row by row. With 2 columns, row 2
        /// col 1 becomes Item_3 at Left 8, Top 6*2+80=92. Tag holds the slot number until
        /// initButton puts a DataRow there.
        /// </summary>
        private void CreateItemButton()
        {
            for (int row = 1; row <= ITEM_ROWS; row++)
            {
                for (int col = 1; col <= ITEM_COLS; col++)
                {
                    Sunny.UI.UIButton btn = new Sunny.UI.UIButton();
                    btn.Parent = pnlClient;
                    btn.Visible = false;
                    btn.Name = "Item_" + ((row - 1) * ITEM_COLS + col).ToString();
                    btn.Width = ITEM_WIDTH;
                    btn.Height = ITEM_HEIGTH;
                    btn.Left = ITEM_COL_SPACE * col + (col - 1) * btn.Width;
                    btn.Top = ITEM_ROW_SPACE * row + (row - 1) * btn.Height;
                    btn.FillColor = Color.LightBlue;
                    btn.ForeColor = Color.Black;
                    btn.Click += new System.EventHandler(Btn_Click);
                    btn.Tag = (row - 1) * ITEM_COLS + col;
                    btn.Text = btn.Name;
                    btn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    btn.TabStop = true;
                }
            }

        }
        /// <summary>
        /// Disposing a child removes it from pnlClient, so the next button moves to index 0. This
        /// assumes the panel holds exactly the buttons CreateItemButton made.
        /// </summary>
        private void DestroyItemButton()
        {
            for (int row = 1; row <= ITEM_ROWS; row++)
            {
                for (int col = 1; col <= ITEM_COLS; col++)
                {
                    Sunny.UI.UIButton btn = (Sunny.UI.UIButton)pnlClient.Controls[0];
                    btn.Dispose();
                }
            }

        }
        /// <summary>
        /// 通过按钮名字检索出按钮，然后调用click函数。
        /// </summary>
        /// <param name="buttonName"></param>
        private void clickButton(string buttonName)
        {
            // Looks the button up by name, so the name must be one of Item_1 to Item_N.
            Sunny.UI.UIButton button = (Sunny.UI.UIButton)pnlClient.Controls[buttonName];
            button.PerformClick();
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            // Only buttons filled by initButton are visible and clickable, and those carry a
            // DataRow in Tag.
            drSelectedInterface = (DataRow)((Sunny.UI.UIButton)sender).Tag;


            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btFresh_Click(object sender, EventArgs e)
        {
            FreshButton();
        }
        private void FreshButton()
        {
            // Order matters: filter, clamp the page, recreate every slot as hidden, then show the
            // current page's rows. Recreating the slots clears the buttons left over from the
            // previous page.
            dtInterface = FilterInterfaceList();
            // A filter with fewer matches can leave the current page past the last one: go back to page 1.
            if ((CURRENT_PAGE - 1) * PAGE_SIZE >= (dtInterface == null ? 0 : dtInterface.Rows.Count)) CURRENT_PAGE = 1;
            DestroyItemButton();
            CreateItemButton();
            initButton();
            // Under Mono no control keeps the focus once the focused button is disposed, and keys
            // then no longer reach the form: select the first shown button again.
            if (ActiveControl == null)
            {
                pnlClient.Controls["Item_1"].Focus();
            }
        }
        private void InterfaceChooser_KeyDown(object sender, KeyEventArgs e)
        {
            // Home reapplies the current filter text without changing the page unless the clamp
            // resets it.
            if (e.KeyData == Keys.Home)
            {
                FreshButton();
            }
            if (e.KeyData == Keys.PageUp)
            {
                if (CURRENT_PAGE > 1) CURRENT_PAGE--;
                FreshButton();
            }
            if (e.KeyData == Keys.PageDown)
            {
                int r = dtInterface == null ? 0 : dtInterface.Rows.Count;
                // The page count is a ceiling division: 10 rows at 8 per page gives (10+7)/8 = 2.
                if (CURRENT_PAGE < (r + PAGE_SIZE - 1) / PAGE_SIZE) CURRENT_PAGE++;
                FreshButton();
            }

            if (e.KeyData == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
                this.Close();
            }

            //如果快速定位框是焦点时，不要响应选择动作，否则按字母选择对应的接口。

            if (tbLocate.Focused)
            {

            }
            else if (e.KeyValue > 64 && e.KeyValue < 91)
            {
                for (int i = 0; i < this.pnlClient.Controls.Count; i++)
                {
                    if (this.pnlClient.Controls[i].Visible)
                    {
                        Sunny.UI.UIButton btn = (Sunny.UI.UIButton)this.pnlClient.Controls[i];
                        DataRow dr = (DataRow)btn.Tag;
                        if (dr["InterfaceNO"].ToString() == e.KeyData.ToString())
                        {
                            Btn_Click(btn, null);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 创建接口模拟数据
        /// </summary>
        /// <returns>接口模拟数据源</returns>
        private DataTable CreateSimulatedData()
        {
            try
            {
                // Builds sample rows with the same columns the JSON is expected to have. ID
                // auto-increments from 1, which is why each row passes null for it.
                DataTable dt = new DataTable("interface");

                dt.Columns.Add("ID", Type.GetType("System.Int32"));
                dt.Columns[0].AutoIncrement = true;//设置用于表示该类型是否自动递增
                dt.Columns[0].AutoIncrementSeed = 1;
                dt.Columns[0].AutoIncrementStep = 1;


                dt.Columns.Add("InterfaceNO", Type.GetType("System.String"));
                dt.Columns.Add("InterfaceName", Type.GetType("System.String"));
                dt.Columns.Add("CenterURL", Type.GetType("System.String"));
                dt.Columns.Add("DLLName", Type.GetType("System.String"));

                dt.Rows.Add(null, "A", "哈尔滨基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "B", "广州基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "C", "成都基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "D", "合肥基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "E", "云南基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "F", "郑州基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "G", "南宁基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "H", "北京基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "I", "天津基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");
                dt.Rows.Add(null, "J", "长春基线版医保", "http://203.0.113.10:20001/ebus/gdyb_inf/poc/hsa/hgs/", "GuangZhouMI.dll");

                return dt;
            }
            catch (Exception)
            {

                return null;
            }

        }
        private void initButton()
        {
            if (dtInterface == null) return;
            if (dtInterface.Rows.Count == 0) return;
            for (int i = 0; i < dtInterface.Rows.Count; i++)
            {
                //每页开始展示项的序号
                if (i < (CURRENT_PAGE - 1) * PAGE_SIZE)
                {
                    continue;
                }
                else
                {
                    Sunny.UI.UIButton btn;
                    // Maps the row to its slot on the page: i = 9 with 8 per page lands in Item_2.
                    string btnName = "Item_" + (i % PAGE_SIZE + 1).ToString();
                    btn = (Sunny.UI.UIButton)pnlClient.Controls[btnName];
                    btn.FillColor = Color.LightBlue;
                    btn.ForeColor = Color.Black;
                    btn.Visible = true;
                    btn.Text = dtInterface.Rows[i]["InterfaceName"] + "\n\r【快捷键" + dtInterface.Rows[i]["InterfaceNO"] + "】";
                    btn.Tag = dtInterface.Rows[i];
                    //每页结束展示项的序号
                    if (i >= ((CURRENT_PAGE) * ITEM_ROWS * ITEM_COLS) - 1)
                    {
                        return;
                    }
                    else
                    {
                        continue;
                    }

                }

            }
        }

        private void tbLocate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the filter typed in the box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                FreshButton();
            }

        }

        private void btPrior_Click(object sender, EventArgs e)
        {
            if (CURRENT_PAGE > 1) CURRENT_PAGE--;
            FreshButton();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            int r = dtInterface == null ? 0 : dtInterface.Rows.Count;
            if (CURRENT_PAGE < (r + PAGE_SIZE - 1) / PAGE_SIZE) CURRENT_PAGE++;
            FreshButton();
        }

        /// <summary>
        /// When Tab is pressed while pnlClient is active, marks the focused button Selected and
        /// clears all the others. This runs before the key's normal handling in the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Control activeControl = this.ActiveControl;

            if (keyData == (Keys.Tab))
            {
                if (activeControl.Name == "pnlClient")
                {
                    foreach (Control control in activeControl.Controls)
                    {
                        ((Sunny.UI.UIButton)control).Selected = false;
                        if (control.Focused)
                        {
                            ((Sunny.UI.UIButton)control).Selected = true;
                        }

                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InterfaceChooser_Load(object sender, EventArgs e)
        {
            // The constructor only creates hidden buttons; the first page is filled here.
            FreshButton();

        }
    }
}
