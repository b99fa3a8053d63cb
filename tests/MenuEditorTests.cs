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
        // Clicks one of EzOrderTool's Database-tab buttons (Form1.4.cs:869-912) and, once its
        // editor is up, runs act on the editor's grid and closes the editor.
        private static void vEditFromButton(string strButtonHandler, Action<FormTableEditor, DataGridView> act)
        {
            Form1 frm = new Form1();
            typeof(Form1).GetField("m_AppPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, TestData.AppDir);
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    FormTableEditor editor = f as FormTableEditor;
                    if (editor != null && editor.Visible)
                    {
                        timer.Stop();
                        try
                        {
                            act(editor, (DataGridView)editor.Controls.Find("dataGridView1", true)[0]);
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        editor.Close();
                        return;
                    }
                }
            };
            timer.Start();
            typeof(Form1).GetMethod(strButtonHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });
            timer.Dispose();
            frm.Dispose();
            if (error != null)
            {
                throw new Exception("In the editor: " + error.Message, error);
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

                // Mono's MessageBox is a form holding its text in msgbox_text; OK closes it.
                Timer timerMsg = new Timer();
                timerMsg.Interval = 100;
                timerMsg.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        FieldInfo fieldText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (fieldText != null && f.Visible)
                        {
                            timerMsg.Stop();
                            strMessage = (string)fieldText.GetValue(f);
                            f.Close();
                            return;
                        }
                    }
                };
                timerMsg.Start();
                vClick(editor, "buttonSave");
                timerMsg.Dispose();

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
