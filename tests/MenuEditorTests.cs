using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CalbeNix;
using Xunit;

namespace Tests
{
    public class MenuEditorTests
    {
        // Clicks one of EzOrderTool's Database-tab buttons (Form1.DatabaseImportExport.cs:869-912) and, once its
        // editor is up, runs act on the editor's grid and closes the editor.
        private static void vEditFromButton(string strButtonHandler, Action<FormTableEditor, DataGridView> act)
        {
            using (Form1 frm = new Form1())
            {
                Ui.Set(frm, "m_AppPath", TestData.AppDir);
                Ui.WorkDialogs(() => Ui.Call(frm, strButtonHandler, frm, EventArgs.Empty), f => f is FormTableEditor, f =>
                {
                    act((FormTableEditor)f, (DataGridView)f.Controls.Find("dataGridView1", true)[0]);
                    f.Close();
                });
            }
        }

        private static void vClick(FormTableEditor editor, string strButton)
        {
            ((Button)editor.Controls.Find(strButton, true)[0]).PerformClick();
        }

        private static List<string> lstNames(DataGridView grid)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in ((DataTable)grid.DataSource).Rows)
            {
                names.Add(row[1].ToString());
            }
            return names;
        }

        // EzOrder's own menu query on the order database (Yes as SQLite has it), its name column.
        private static List<string> lstMenuNames(string strMenuSql)
        {
            return new List<string>(TestData.Sql(TestData.OrderDB, strMenuSql + ";").Split('\n'));
        }

        // Two rows added and saved; then the first row renamed and the first new row deleted,
        // saved; reopened, the table holds exactly that, and EzOrder's menu query reads it.
        [Theory]
        [InlineData("buttonEditCategory_Click", "SELECT CategoryName FROM Categories order by PositionID")]
        [InlineData("buttonEditItem_Click", "SELECT ItemName FROM Items order by ItemID")]
        [InlineData("buttonEditGroup_Click", "SELECT GroupName FROM Groups")]
        [InlineData("buttonEditIngrident_Click", "SELECT IngridentName FROM Ingrident")]
        [InlineData("button3_Click", "SELECT SideItemName FROM SideItems where Status = 1 order by OrderingNum ASC")]
        public void EditorSavesAddedChangedAndDeletedRows(string strButtonHandler, string strMenuSql)
        {
            TestData.Reset();
            List<string> expected = null;
            vEditFromButton(strButtonHandler, delegate(FormTableEditor editor, DataGridView grid)
            {
                expected = lstNames(grid);
                foreach (string strName in new string[] { "New A", "New B" })
                {
                    vClick(editor, "buttonAdd");
                    grid.Rows[grid.Rows.Count - 1].Cells[1].Value = strName;
                }
                vClick(editor, "buttonSave");

                grid.Rows[0].Cells[1].Value = expected[0] + " changed";
                grid.CurrentCell = grid.Rows[expected.Count].Cells[1];
                grid.Rows[expected.Count].Selected = true;
                typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Delete });
                vClick(editor, "buttonSave");
            });
            expected[0] += " changed";
            expected.Add("New B");

            List<string> reopened = null;
            vEditFromButton(strButtonHandler, delegate(FormTableEditor editor, DataGridView grid)
            {
                reopened = lstNames(grid);
            });
            Assert.Equal(expected, reopened);

            List<string> menu = lstMenuNames(strMenuSql);
            Assert.Contains(expected[0], menu);
            Assert.Contains("New B", menu);
            Assert.DoesNotContain("New A", menu);
        }

        // A new item without a name: the database refuses it (ItemName NOT NULL), Save names the
        // row and the error, and the row stays in the grid to be mended and saved again.
        [Fact]
        public void RowTheDatabaseRefusesIsReportedAndKept()
        {
            TestData.Reset();
            string strMessage = null;
            vEditFromButton("buttonEditItem_Click", delegate(FormTableEditor editor, DataGridView grid)
            {
                DataTable table = (DataTable)grid.DataSource;
                vClick(editor, "buttonAdd");
                DataRow row = table.Rows[table.Rows.Count - 1];
                grid.Rows[grid.Rows.Count - 1].Cells["UnitPrice"].Value = 2.5;

                // Mono's MessageBox: its text is kept and OK closes it.
                Ui.CloseDialogs(() => vClick(editor, "buttonSave"), f =>
                {
                    string strText = Ui.MessageBoxText(f);
                    if (strText != null)
                        strMessage = strText;
                    return strText != null;
                });

                Assert.Equal(DataRowState.Added, row.RowState);
                Assert.Same(row, table.Rows[table.Rows.Count - 1]);
                Assert.NotEqual("", row.RowError);
            });
            Assert.Contains("New row", strMessage);
            Assert.Contains("NOT NULL", strMessage);
            Assert.Equal("4", TestData.Sql(TestData.OrderDB, "SELECT COUNT(*) FROM Items;"));
        }
    }
}
