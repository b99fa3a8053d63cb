/*
 * Drives the main window's order-taking screens through their own event handlers and checks the
 * order lines, prices, comments and totals that result. Each test opens a licensed, logged-in
 * window over the seed menu plus MENU via OpenWith, presses buttons the window built through Tap
 * or Ui.Call, and works any dialog a press opens with With or Answer while that press is still
 * running. Results are read back two ways: from the touch list's rows (Lines, Totals) and from the
 * static FormMainTab.alOrder list (Line), so assertions cover both what is shown and what is
 * stored. Static values such as alOrder and the sign-in's tax rate are shared by every window,
 * which is why the tax test puts its rate back in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EzOrder;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Taking an order on the Order Touch tab and the classic Order tab, logged in as the
    /// manager behind the test's own licence.
    /// </summary>
    public class EzOrderOrderTests
    {
        /// <summary>
        /// Every MENU row repeats this prefix, so each row is a complete INSERT statement; the
        /// values of every tuple must keep this column order.
        /// </summary>
        private const string ITEMS = "INSERT INTO Items (ItemName, ForeignName, CategoryID, UnitPrice, ShortName, NonTaxable, OrderingNum, "
            + "CombItemIDlist, ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList, ItemCode) VALUES ";

        /// <summary>
        /// Added to the seed menu (items 1-4, ingredients Onion and Cheese, side item Rice): items
        /// 5-9, a combo of fixed items ("qty x item ID"), a combo chosen from category 1, an item
        /// with side orders and ingredients (keys of SideItems and Ingrident, their OrderingNum),
        /// an item with priced options, a non-taxable item; and side item 2, Fries at $2.
        /// </summary>
        private const string MENU =
            ITEMS + "('Combinado,Lunch Combo', 'Combinado', 2, 12, 'Lunch Combo', 0, 3, '1x1,1x2', 0, '', '', '203');"
            + ITEMS + "('Plato,Appetizer Plate', 'Plato', 2, 9, 'Appetizer Plate', 0, 4, 'cat1', 0, '', '', '204');"
            + ITEMS + "('Hamburguesa,Burger', 'Hamburguesa', 2, 8, 'Burger', 0, 5, '', 1, '1,2', '1,2', '205');"
            + ITEMS + "('Pizza,Pizza', 'Pizza', 2, 10, 'Pizza', 0, 6, '', 0, 'ingredients:Cheese-$1;Onion-$0.5', '', '206');"
            + ITEMS + "('Agua,Bottled Water', 'Agua', 1, 1.5, 'Water', 1, 3, '', 0, '', '', '103');"
            + "INSERT INTO SideItems (SideItemName, Price, ForeignName, OrderingNum) VALUES ('Fries', 2, 'Papas', 2);";

        /// <summary>
        /// The licensed window on the seed menu and MENU, with the given [SystemSetting] values,
        /// logged in.
        /// </summary>
        private static FormMainTab OpenWith(params string[] settings)
        {
            // Reset runs first, so MENU is added to freshly reset seed data; MENU is inserted
            // before the window opens, so the menu the window loads already holds items 5-9.
            TestData.Reset(settings);
            TestData.Sql(TestData.OrderDB, MENU);
            // The window must be shown before Login, because Login works on that open window.
            FormMainTab main = EzOrderStartTests.ShowLicensed();
            EzOrderStartTests.Login(main, "Manager", "1234");
            return main;
        }

        /// <summary>
        /// First throws when no button has that text, so a missing button fails the test here
        /// instead of passing a null on to Tap.
        /// </summary>
        private static Button Find(Control panel, string strText)
        {
            return panel.Controls.OfType<Button>().First(b => b.Text == strText);
        }

        /// <summary>A tap on a button the code built, through the handler it hooked up.</summary>
        private static void Tap(Form form, string strHandler, Control button)
        {
            // The button is passed as the sender because the handlers shown here tell which item,
            // category or section was chosen from the control they receive.
            Ui.Call(form, strHandler, button, EventArgs.Empty);
            // Lets queued window messages run, so the list and panels the handler rebuilt are
            // current before the next assertion reads them.
            Application.DoEvents();
        }

        /// <summary>Runs action; the user works each dialog of type T it opens once (Ui.WorkDialogs).</summary>
        private static void With<T>(Action action, Action<T> user) where T : Form
        {
            // Only forms that are T are worked; user receives the form already cast to T.
            Ui.WorkDialogs(action, form => form is T, form => user((T)form));
        }

        /// <summary>
        /// Runs action and answers the message boxes it shows with the button named; returns their
        /// messages.
        /// </summary>
        private static List<string> Answer(Action action, string strButton)
        {
            // A form counts as a message box when Ui.MessageBoxText finds text in it; every box
            // found adds its text here before its button is pressed, in the order shown.
            List<string> said = new List<string>();
            Ui.WorkDialogs(action, form => Ui.MessageBoxText(form) != null, form =>
            {
                said.Add(Ui.MessageBoxText(form));
                Ui.Press(form, strButton);
            });
            return said;
        }

        private static void Type(Form form, string strBox, string strText)
        {
            // Sets Text directly, so the dialog reads the value as though it had been typed.
            Ui.Get<TextBox>(form, strBox).Text = strText;
        }

        private static ListView TouchList(FormMainTab main)
        {
            // The list is found by its key among panel 3's children, and the cast fails the test
            // if that child is not a ListView.
            return (ListView)Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Touch_Order_List"];
        }

        /// <summary>Name, qty, price and comment of each order line of the touch list.</summary>
        private static string[] Lines(FormMainTab main)
        {
            // Rows with empty Text are the totals rows that Totals reads, so this filter keeps
            // only order lines. Sub-item 2 is the line amount, not the unit price: Beef Noodles at
            // 11.5 with quantity 2 reads 23.
            return TouchList(main).Items.Cast<ListViewItem>().Where(i => i.Text != "")
                .Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[3].Text + "|" + i.SubItems[4].Text).ToArray();
        }

        /// <summary>Adds the item of the code as the item-code box does.</summary>
        private static void AddByCode(FormMainTab main, string strCode)
        {
            ComboBox codes = Ui.Get<ComboBox>(main, "comboBoxItemCode");
            // The codes are matched as strings; an unknown code gives IndexOf -1, and
            // SelectedIndex -1 leaves nothing selected, so nothing is added.
            codes.SelectedIndex = codes.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(strCode);
            // The item is added by the box's selection handler, so messages are pumped before the
            // order is read.
            Application.DoEvents();
        }

        private static Order Line(int i)
        {
            // alOrder holds plain objects, so each line is cast to Order; index i is the line's
            // position in the order, the same as its row in the touch list.
            return (Order)FormMainTab.alOrder[i];
        }

        [Fact]
        public void PickItemsByGroupCategoryButtonsByItemCodeAndByFind()
        {
            // With this setting, categories are reached through the group panel, so a group must
            // be tapped before any category buttons appear.
            using (FormMainTab main = OpenWith("Load Category By Group", "1"))
            {
                Tap(main, "HandleGroupItemClick", Find(Ui.Get<Panel>(main, "panelGroup"), "Main"));
                Panel categories = Ui.Get<Panel>(main, "OrderTouchPanel1");
                Assert.Equal(new[] { "Appetizers", "Entrees" }, categories.Controls.Cast<Control>().Select(c => c.Text).ToArray());
                Tap(main, "HandleCategoryItemClick", Find(categories, "Entrees"));
                Panel items = Ui.Get<Panel>(main, "OrderTouchPanel2");
                Tap(main, "buttonItemList_Click", Find(items, "Beef Noodles"));
                Tap(main, "buttonItemList_Click", Find(items, "Chicken Rice"));

                // Code 102 adds Spring Roll without any category being tapped.
                AddByCode(main, "102");

                // The Find dialog is given the full stored name and closed through its own
                // handler; the item named in its box ends up as the fourth line, as the assertion
                // below shows.
                Ui.CloseDialogs(() => Ui.Click(main, "buttonFind_Click"), form =>
                {
                    if (form is FormFind)
                    {
                        Ui.Get<ComboBox>(form, "comboBox1").Text = "Sopa,Soup of the Day";
                        Ui.Call(form, "buttonClose_Click", form, EventArgs.Empty);
                    }
                    return false;
                });

                // The list shows only the English part of each name, while strGetItemName keeps
                // the full stored "foreign,English" name.
                Assert.Equal(new[] { "Beef Noodles|1|11.5|", "Chicken Rice|1|10.95|", "Spring Roll|1|3.25|", "Soup of the Day|1|4.5|" }, Lines(main));
                Assert.Equal("Rollo,Spring Roll", Line(2).strGetItemName());
                Assert.Equal("Sopa,Soup of the Day", Line(3).strGetItemName());
            }
        }

        [Fact]
        public void ItemWithSideOrdersIngredientsOrComboCarriesTheChoiceAndItsPrice()
        {
            // With the new comment format, the parts of a comment are joined by commas, as in the
            // Burger comment below.
            using (FormMainTab main = OpenWith("Use New Comment Format", "1"))
            {
                Tap(main, "HandleCategoryItemClick", Find(Ui.Get<Panel>(main, "OrderTouchPanel1"), "Entrees"));
                Panel items = Ui.Get<Panel>(main, "OrderTouchPanel2");

                // Burger has side orders and ingredients, so tapping it opens FormSideOrder;
                // buttonNone and buttonMore choose the section the next ingredient tap is filed
                // under.
                With<FormSideOrder>(() => Tap(main, "buttonItemList_Click", Find(items, "Burger")), form =>
                {
                    FlowLayoutPanel ingridents = Ui.Get<FlowLayoutPanel>(form, "panelIngrident");
                    Tap(form, "buttonSide_Click", Find(Ui.Get<FlowLayoutPanel>(form, "panelSide"), "Fries"));
                    Tap(form, "buttonSection_Click", Ui.Get<Button>(form, "buttonNone"));
                    Tap(form, "buttonIngrident_Click", Find(ingridents, "Onion"));
                    Tap(form, "buttonSection_Click", Ui.Get<Button>(form, "buttonMore"));
                    Tap(form, "buttonIngrident_Click", Find(ingridents, "Cheese"));
                    Ui.Press(form, "OK");
                });
                // The price adds every priced choice to the list price: Burger 8 + Fries 2 +
                // More:Cheese 1 = 11; Onion under None carries no price.
                Assert.Equal("Fries$2,None:Onion,More:Cheese$1", Line(0).strGetItemComment());
                Assert.Equal(11f, Line(0).sGetItemPrice());

                // Pizza's side-order field holds priced options, so tapping it opens
                // FormAddIngrident with one button per option, and all of them are tapped here.
                With<FormAddIngrident>(() => Tap(main, "buttonItemList_Click", Find(items, "Pizza")), form =>
                {
                    foreach (myButton option in Ui.Get<Panel>(form, "panel1").Controls)
                        Tap(form, "HandleIngridentItemClick", option);
                    Ui.Click(form, "OK_Click");
                });
                // Both options are joined under And, and their prices are added: 10 + Cheese 1 +
                // Onion 0.5 = 11.5.
                Assert.Equal("And:Cheese+Onion", Line(1).strGetItemComment());
                Assert.Equal(11.5f, Line(1).sGetItemPrice());

                // A fixed combo is accepted as listed; its comment is the item names, a bar, then
                // the "qty x item ID" list, and the line keeps the combo's own price of 12.
                With<FormCombItem>(() => Tap(main, "buttonItemList_Click", Find(items, "Lunch Combo")), form => Ui.Press(form, "OK"));
                Assert.Equal("1xSoup,1xSpring Roll|1x1,1x2", Line(2).strGetItemComment());
                Assert.Equal(12f, Line(2).sGetItemPrice());

                // A combo chosen from a category lets the same item be picked more than once; each
                // pick raises that item's count.
                With<FormCatItem>(() => Tap(main, "buttonItemList_Click", Find(items, "Appetizer Plate")), form =>
                {
                    FlowLayoutPanel choices = Ui.Get<FlowLayoutPanel>(form, "panelItem");
                    Tap(form, "buttonItem_Click", Find(choices, "Soup"));
                    Tap(form, "buttonItem_Click", Find(choices, "Water"));
                    Tap(form, "buttonItem_Click", Find(choices, "Soup"));
                    Ui.Press(form, "OK");
                });
                // Two picks of Soup and one of Water become 2x1 and 1x9, because Water is item 9,
                // the fifth of MENU's items 5-9. The line keeps Appetizer Plate's 9 whatever was
                // picked.
                Assert.Equal("2xSoup,1xWater|2x1,1x9", Line(3).strGetItemComment());
                Assert.Equal(9f, Line(3).sGetItemPrice());
                // Four lines means the picks and choices were all written into the lines' comments
                // and none was added as a line of its own.
                Assert.Equal(4, Lines(main).Length);
            }
        }

        [Fact]
        public void ChangeQuantityRemoveCommentRepriceALineAndNoteTheOrder()
        {
            using (FormMainTab main = OpenWith())
            {
                Tap(main, "HandleCategoryItemClick", Find(Ui.Get<Panel>(main, "OrderTouchPanel1"), "Entrees"));
                Panel items = Ui.Get<Panel>(main, "OrderTouchPanel2");
                Tap(main, "buttonItemList_Click", Find(items, "Beef Noodles"));
                Tap(main, "buttonItemList_Click", Find(items, "Chicken Rice"));
                Panel list = Ui.Get<Panel>(main, "OrderTouchPanel3");

                // The selected row chooses the line the panel's Add, Substract(-) and Comment
                // buttons act on.
                TouchList(main).Items[0].Selected = true;
                With<FormNumPad>(() => Tap(main, "HandleAddFromTouchList", list.Controls["Add"]), pad =>
                {
                    // The number typed is added to the quantity, so 1 + 2 = 3.
                    Type(pad, "textBoxEntry", "2");
                    Ui.Press(pad, "OK");
                });
                Assert.Equal(3f, Line(0).sGetItemQty());
                TouchList(main).Items[0].Selected = true;
                Tap(main, "HandleSubstractFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Substract(-)"]);
                // Substract(-) takes one off: 3 - 1 = 2, shown as 2 × 11.5 = 23.
                Assert.Equal("Beef Noodles|2|23|", Lines(main)[0]);

                TouchList(main).Items[1].Selected = true;
                // A double click on a row removes that line, here Chicken Rice, leaving only Beef
                // Noodles.
                Ui.Call(main, "vHandleOrderTouthListDoubleClick", TouchList(main), EventArgs.Empty);
                Assert.Equal(new[] { "Beef Noodles|2|23|" }, Lines(main));

                TouchList(main).Items[0].Selected = true;
                Panel ingridents = Ui.Get<Panel>(main, "OrderTouchPanel5");
                // Each of the Add More, Less, None and Dollar buttons picks the section for the
                // next ingredient tap; panel 5 holds the ingredient buttons, labelled with that
                // section.
                Ui.Click(main, "buttonAddMore_Click");
                Assert.True(ingridents.Visible);
                Tap(main, "HandleMoreLessNoneClick", Find(ingridents, "More:Onion"));
                Ui.Click(main, "buttonAddLess_Click");
                Tap(main, "HandleMoreLessNoneClick", Find(ingridents, "Less:Cheese"));
                Ui.Click(main, "buttonAddNone_Click");
                Tap(main, "HandleMoreLessNoneClick", Find(ingridents, "None:Onion"));
                Ui.Click(main, "buttonAddDollar_Click");
                Tap(main, "HandleMoreLessNoneClick", Find(ingridents, "And:Cheese$1"));
                Tap(main, "HandleSideItemClick", Find(Ui.Get<Panel>(main, "OrderTouchPanel4"), "Fries"));
                // In the old format the parts are joined by ';' with the side order first. Only
                // priced parts change the price: 11.5 + Fries 2 + And:Cheese 1 = 14.5.
                Assert.Equal("Fries$2;More:Onion;Less:Cheese;None:Onion;And:Cheese$1", Line(0).strGetItemComment());
                Assert.Equal(14.5f, Line(0).sGetItemPrice());
                Assert.Equal("Send Order", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Send Order"].Text);

                TouchList(main).Items[0].Selected = true;
                string strShown = null;
                With<FormComment>(() => Tap(main, "HandleCommentFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Comment"]), form =>
                {
                    // The dialog is loaded with the line's whole comment, its unit price with the
                    // extras, and the item's list price.
                    strShown = Ui.Get<TextBox>(form, "textBoxComment").Text + "|" + Ui.Get<TextBox>(form, "textBoxPrice").Text + "|" + Ui.Get<Label>(form, "labelOriginalPrice").Text;
                    Type(form, "textBoxComment", "No salt");
                    Type(form, "textBoxPrice", "12");
                    Ui.Press(form, "OK");
                });
                Assert.Equal("Fries$2;More:Onion;Less:Cheese;None:Onion;And:Cheese$1|14.5|List price: 11.5", strShown);
                // The typed comment replaces the whole comment, and the price is per unit: 12 × 2
                // = 24.
                Assert.Equal("Beef Noodles|2|24|No salt", Lines(main)[0]);

                TextBox note = Ui.Get<Panel>(main, "OrderTouchPanel3").Controls.OfType<TextBox>().Single();
                // A tap on the order-note box opens a keypad, and the text entered there becomes
                // the box's text.
                With<FormKeyPad>(() => Ui.Call(main, "HandleOrderNoteClickFromTouchList", note, EventArgs.Empty), pad =>
                {
                    Type(pad, "textBoxEntry", "Window table");
                    Ui.Press(pad, "OK");
                });
                Assert.Equal("Window table", note.Text);

                // OK on an empty number pad adds one.
                TouchList(main).Items[0].Selected = true;
                With<FormNumPad>(() => Tap(main, "HandleAddFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Add"]), pad => Ui.Press(pad, "OK"));
                // 2 + 1 = 3.
                Assert.Equal(3f, Line(0).sGetItemQty());
            }
        }

        [Fact]
        public void OrderTabAddsFromTheGridsAsksBelowListPriceEditsRemovesAndResets()
        {
            using (FormMainTab main = OpenWith())
            {
                // The classic Order tab uses data grids and works on the same alOrder as the touch
                // screen.
                EzOrderStartTests.ToTab(main, "TAB_ORDER");
                DataGrid categories = Ui.Get<DataGrid>(main, "dataGridCategory");
                categories.CurrentCell = new DataGridCell(1, 0);
                Ui.Click(main, "dataGridCategory_Click");
                DataGrid items = Ui.Get<DataGrid>(main, "dataGridItem");
                Assert.Equal("Platos,Entrees", categories[1, 0].ToString());
                Assert.Equal("Pollo,Chicken with Rice", items[0, 0].ToString());

                // Row 1 of the Entrees grid is Beef Noodles; after the add, the quantity box goes
                // back to 1 for the next item.
                ClickItem(main, 1);
                Ui.Get<ComboBox>(main, "comboBoxQty").Text = "2";
                Ui.Click(main, "buttonAddITem_Click");
                Assert.Equal("1", Ui.Get<ComboBox>(main, "comboBoxQty").Text);

                ClickItem(main, 0);
                // 9 is below Chicken with Rice's list price, so the add first asks for
                // confirmation; No adds nothing, and Yes adds the line at 9.
                Ui.Get<TextBox>(main, "textBoxPrice").Text = "9";
                Assert.Equal(new[] { "Are you sure to add the item which is below original price?" }, Answer(() => Ui.Click(main, "buttonAddITem_Click"), "No"));
                Assert.Single(FormMainTab.alOrder);
                Answer(() => Ui.Click(main, "buttonAddITem_Click"), "Yes");
                Assert.Equal(2, FormMainTab.alOrder.Count);
                Assert.Equal(9f, Line(1).sGetItemPrice());

                DataGrid order = Ui.Get<DataGrid>(main, "dataGridCurrentOrder");
                // Column 4 of the current-order grid is the line amount: Beef Noodles, 2 × 11.5 =
                // 23.
                Assert.Equal("23", order[0, 4].ToString());
                Rectangle cell = order.GetCellBounds(0, 5);
                // A left mouse-up inside column 5 of row 0 opens the comment dialog for that line.
                With<FormComment>(() => Ui.Call(main, "dataGridCurrentOrder_MouseUp", order, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0)), form =>
                {
                    Type(form, "textBoxComment", "Extra spicy");
                    Type(form, "textBoxPrice", "11");
                    Ui.Press(form, "OK");
                });
                Assert.Equal("Extra spicy", Line(0).strGetItemComment());
                Assert.Equal(11f, Line(0).sGetItemPrice());
                // The new unit price of 11 times quantity 2 gives 22.
                Assert.Equal("22", order[0, 4].ToString());

                // Setting column 0 of row 1 to true marks that line, and Remove takes away only
                // marked lines, here the Chicken with Rice line.
                order[1, 0] = true;
                Ui.Click(main, "buttonRemove_Click");
                Assert.Single(FormMainTab.alOrder);
                Assert.Equal("Fideos,Beef Noodles", Line(0).strGetItemName());

                // Reset asks before clearing; Yes empties both alOrder and the table behind the
                // current-order grid.
                Answer(() => Ui.Click(main, "buttonReset_Click"), "Yes");
                Assert.Empty(FormMainTab.alOrder);
                Assert.Equal(0, Ui.Get<System.Data.DataTable>(main, "tblCurrentOrderGrid").Rows.Count);
            }
        }

        /// <summary>A click on a row of the Order tab's item grid, as the grid's MouseUp receives it.</summary>
        private static void ClickItem(FormMainTab main, int iRow)
        {
            // The point just inside the cell's top-left corner is hit-tested to that row, as a
            // real click would be.
            DataGrid items = Ui.Get<DataGrid>(main, "dataGridItem");
            Rectangle cell = items.GetCellBounds(iRow, 0);
            Ui.Call(main, "dataGridItem_MouseUp", items, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
        }

        /// <summary>
        /// A click on an item picks the clicked row, also after a click on a category (which
        /// raises both its Click and MouseUp); a click on the empty grid picks nothing.
        /// </summary>
        [Fact]
        public void OrderTabItemClickPicksTheClickedRow()
        {
            using (FormMainTab main = OpenWith())
            {
                EzOrderStartTests.ToTab(main, "TAB_ORDER");
                // Before a category is picked the item grid is empty, so a click leaves the item
                // ID label empty.
                Ui.Click(main, "dataGridItem_Click");
                Assert.Equal("", Ui.Get<Label>(main, "LabelItemID").Text);
                // The item and current-order grids, before a category is picked or a line added, are
                // left without a fault.
                foreach (string strGrid in new[] { "dataGridItem", "dataGridCurrentOrder" })
                {
                    // Moving focus onto each grid and back to the category grid runs their focus
                    // handling while they are still empty.
                    main.ActiveControl = Ui.Get<DataGrid>(main, strGrid);
                    main.ActiveControl = Ui.Get<DataGrid>(main, "dataGridCategory");
                }

                DataGrid categories = Ui.Get<DataGrid>(main, "dataGridCategory");
                Rectangle cell = categories.GetCellBounds(1, 0);
                categories.CurrentCell = new DataGridCell(1, 0);
                Ui.Click(main, "dataGridCategory_Click");
                // A real click on a category raises both Click and MouseUp; both are raised here
                // so the item click after them must still pick row 1.
                Ui.Call(main, "dataGridCategory_MouseUp", categories, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
                ClickItem(main, 1);
                Assert.Equal("Fideos,Beef Noodles", Ui.Get<Label>(main, "labelItemName").Text);
                Ui.Click(main, "buttonAddITem_Click");
                Assert.Equal("Fideos,Beef Noodles", Line(0).strGetItemName());
            }
        }

        [Fact]
        public void LanguageSwitchShowsForeignThenBothNames()
        {
            using (FormMainTab main = OpenWith())
            {
                Panel categories = Ui.Get<Panel>(main, "OrderTouchPanel1");
                Tap(main, "HandleCategoryItemClick", Find(categories, "Appetizers"));
                // Code 101 is Soup of the Day.
                AddByCode(main, "101");
                Assert.Equal("Soup of the Day|1|4.5|", Lines(main)[0]);

                // The switch runs through three views: first the foreign names (categories, items,
                // side items and order lines), then "foreign,English", then English again.
                Ui.Click(main, "buttonLanguageSwitch_Click");
                Assert.Equal(new[] { "Entradas", "Platos" }, categories.Controls.Cast<Control>().Select(c => c.Text).ToArray());
                Assert.Contains("Sopa", Ui.Get<Panel>(main, "OrderTouchPanel2").Controls.Cast<Control>().Select(c => c.Text));
                Assert.Equal("Arroz", Ui.Get<Panel>(main, "OrderTouchPanel4").Controls[0].Text);
                Assert.Equal("Sopa|1|4.5|", Lines(main)[0]);

                Ui.Click(main, "buttonLanguageSwitch_Click");
                Assert.Equal(new[] { "Entradas,Appetizers", "Platos,Entrees" }, categories.Controls.Cast<Control>().Select(c => c.Text).ToArray());
                Ui.Click(main, "buttonLanguageSwitch_Click");
                Assert.Equal(new[] { "Appetizers", "Entrees" }, categories.Controls.Cast<Control>().Select(c => c.Text).ToArray());
            }
        }

        /// <summary>
        /// The tax rate is set before the window opens, so the totals are worked out at 8 from the
        /// first line.
        /// </summary>
        [Fact]
        public void TotalsShowSubtotalTaxFromTheSettingsAndTotalAsLinesChange()
        {
            // The rate of the sign-in's settings, a percentage (FormMainTab.Load.cs:259).
            Form1.m_clientLoginInfo.TaxRate = 8;
            try
            {
                using (FormMainTab main = OpenWith())
                {
                    Tap(main, "HandleCategoryItemClick", Find(Ui.Get<Panel>(main, "OrderTouchPanel1"), "Appetizers"));
                    Panel items = Ui.Get<Panel>(main, "OrderTouchPanel2");
                    Tap(main, "buttonItemList_Click", Find(items, "Soup"));
                    Tap(main, "buttonItemList_Click", Find(items, "Spring Roll"));
                    Tap(main, "buttonItemList_Click", Find(items, "Water"));
                    // Water is non-taxable, so Subtotal and Tax cover only Soup 4.5 + Spring Roll
                    // 3.25 = 7.75; tax 7.75 × 8% = 0.62, and Total 7.75 + 0.62 + Water 1.50 =
                    // 9.87.
                    Assert.Equal(new[] { "Subtotal|$7.75", "Tax|$0.62", "Total|$9.87" }, Totals(main));
                    Assert.Equal("$9.87", Ui.Get<Label>(main, "labelTouchListTotal").Text);
                    Assert.Equal("$0.62", Ui.Get<Label>(main, "labelTaxValue").Text);
                    Assert.Equal("$7.75", Ui.Get<Label>(main, "labelSubtotalValue").Text);

                    TouchList(main).Items[0].Selected = true;
                    Tap(main, "HandleSubstractFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Substract(-)"]);
                    // With Soup gone: Subtotal 3.25, tax 3.25 × 8% = 0.26, Total 3.25 + 0.26 +
                    // 1.50 = 5.01.
                    Assert.Equal(new[] { "Subtotal|$3.25", "Tax|$0.26", "Total|$5.01" }, Totals(main));
                    Assert.Equal("$5.01", Ui.Get<Label>(main, "labelTotalValue").Text);
                }
            }
            finally
            {
                // The rate is shared by every window, so it goes back to 0 even when an assertion
                // fails.
                Form1.m_clientLoginInfo.TaxRate = 0;
            }
        }

        [Fact]
        public void CommentPartsParseIntoSectionsAndATreeRemovalTakesOffItsPrice()
        {
            using (FormMainTab main = OpenWith())
            {
                // vParseComment fills slots 1-5 of args in place with side orders, More, Less,
                // None and And; the part with no label is the side orders.
                object[] args = { "Rice,Fries$2;More:Onion,Cheese;Less:Salt;None:Pepper;And:Cheese$1", "", "", "", "", "" };
                Ui.Call(main, "vParseComment", args);
                Assert.Equal(new object[] { "Rice,Fries$2", "Onion,Cheese", "Salt", "Pepper", "Cheese$1" }, args.Skip(1).ToArray());
                args = new object[] { "Less:Salt;And:Cheese$1", "", "", "", "", "" };
                Ui.Call(main, "vParseComment", args);
                // Sections not in the comment come back empty, and the others land in their own
                // slots whatever their order.
                Assert.Equal(new object[] { "", "", "Salt", "", "Cheese$1" }, args.Skip(1).ToArray());
                // A new labelled part is placed among the others, here More before And, rather
                // than being added at the end.
                Assert.Equal("Rice;More:Onion;And:Cheese$1", Ui.Call(main, "strAddToItemComment", "Rice;And:Cheese$1", "More", "Onion"));
                // An empty section adds the text to the side-order part, joined by a comma.
                Assert.Equal("Rice,Fries$2;And:Cheese$1", Ui.Call(main, "strAddToItemComment", "Rice;And:Cheese$1", "", "Fries$2"));
                main.m_bUseNewCommentFormat = true;
                // In the new format the labelled part is added after a comma; the flag is reset
                // right after so the later steps use the old format.
                Assert.Equal("Rice,More:Onion", Ui.Call(main, "strAddToItemComment", "Rice", "More", "Onion"));
                main.m_bUseNewCommentFormat = false;

                Tap(main, "HandleCategoryItemClick", Find(Ui.Get<Panel>(main, "OrderTouchPanel1"), "Entrees"));
                // Code 202 is Beef Noodles at 11.5; Rice carries no price and Fries adds 2, giving
                // 13.5.
                AddByCode(main, "202");
                TouchList(main).Items[0].Selected = true;
                Panel sides = Ui.Get<Panel>(main, "OrderTouchPanel4");
                Tap(main, "HandleSideItemClick", Find(sides, "Rice"));
                Tap(main, "HandleSideItemClick", Find(sides, "Fries"));
                Assert.Equal("Rice,Fries$2", Line(0).strGetItemComment());
                Assert.Equal(13.5f, Line(0).sGetItemPrice());

                TreeView tree = (TreeView)Ui.Get<Panel>(main, "OrderTouchPanel3").Controls[0];
                tree.SelectedNode = tree.Nodes[0];
                // The first node is selected before the Fries$2 node under it, which is found by
                // its text among the first node's grandchildren.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Fries$2");
                // A double click on a comment node removes that part and its price: 13.5 - 2 =
                // 11.5.
                Ui.Call(main, "vHandleTreeViewMouseNodeDoubleClick", tree, EventArgs.Empty);
                Assert.Equal("Rice", Line(0).strGetItemComment());
                Assert.Equal(11.5f, Line(0).sGetItemPrice());
                // The tree is read from the panel again so the checks see the tree shown after the
                // removal.
                tree = (TreeView)Ui.Get<Panel>(main, "OrderTouchPanel3").Controls[0];
                Assert.Equal("-", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Rice" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            }
        }

        [Fact]
        public void ComboListsNameTheirItemsAndAnEditedComboKeepsItsPrice()
        {
            // Combo Item ID List names items 3 and 4, which become the replacement choices in the
            // second window below.
            using (FormMainTab main = OpenWith("Modify Combo Item", "1", "Combo Item ID List", "3,4"))
            {
                // bIsCombItem takes the item ID and fills slot 1 with "names|ID list" for a fixed
                // combo or slot 2 with the category for a chosen combo; item 1 is not a combo.
                object[] args = { 5, "", "" };
                Assert.True((bool)Ui.Call(main, "bIsCombItem", args));
                Assert.Equal("1xSoup,1xSpring Roll|1x1,1x2", args[1]);
                args = new object[] { 6, "", "" };
                Assert.True((bool)Ui.Call(main, "bIsCombItem", args));
                Assert.Equal("cat1", args[2]);
                Assert.False((bool)Ui.Call(main, "bIsCombItem", 1, "", ""));
                ((Item)Ui.Get<Hashtable>(main, "hstbl")[5]).ItemCombItemIDList = new ArrayList { "1x1", "Soup" };
                Assert.False((bool)Ui.Call(main, "bIsCombItem", 5, "", ""));
            }

            using (FormMainTab main = OpenWith("Modify Combo Item", "1", "Combo Item ID List", "3,4"))
            {
                // Adding a combo by its code opens FormCombItem, just as a tap on its button does.
                With<FormCombItem>(() => AddByCode(main, "203"), form => Ui.Press(form, "OK"));
                Assert.Equal(12f, Line(0).sGetItemPrice());
                TouchList(main).Items[0].Selected = true;
                string[] replaceWith = null;
                // With Modify Combo Item on, Comment on a combo line opens FormCombItem rather
                // than FormComment.
                With<FormCombItem>(() => Tap(main, "HandleCommentFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Comment"]), form =>
                {
                    ListBox replace = Ui.Get<ListBox>(form, "listBoxReplace");
                    replaceWith = replace.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    Ui.Get<ListBox>(form, "listBoxCombo").SelectedIndex = 1;
                    replace.SelectedIndex = 0;
                    Ui.Click(form, "buttonReplace_Click");
                    Ui.Press(form, "OK");
                });
                Assert.Equal(new[] { "Chicken Rice", "Beef Noodles" }, replaceWith);
                // Entry 1 (Spring Roll, ID 2) is swapped for replacement 0 (Chicken Rice, ID 3),
                // and the line keeps the combo's price of 12.
                Assert.Equal("1xSoup,1xChicken Rice|1x1,1x3", Line(0).strGetItemComment());
                Assert.Equal(12f, Line(0).sGetItemPrice());
            }
        }

        [Fact]
        public void QuantityStepsByAtLeastOneAndALineLeavesAtZero()
        {
            using (FormMainTab main = OpenWith())
            {
                AddByCode(main, "101");
                AddByCode(main, "102");
                Panel list = Ui.Get<Panel>(main, "OrderTouchPanel3");
                TouchList(main).Items[0].Selected = true;
                With<FormNumPad>(() => Tap(main, "HandleAddFromTouchList", list.Controls["Add"]), pad =>
                {
                    // An entry of 0 still adds one: 1 → 2.
                    Type(pad, "textBoxEntry", "0");
                    Ui.Press(pad, "OK");
                });
                Assert.Equal(2f, Line(0).sGetItemQty());

                TouchList(main).Items[1].Selected = true;
                // Substract(-) on a line with quantity 1 removes the line instead of leaving a
                // zero.
                Tap(main, "HandleSubstractFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Substract(-)"]);
                Assert.Equal(new[] { "Soup of the Day|2|9|" }, Lines(main));

                // The line is put straight into alOrder with quantity 2 and the arguments shown; a
                // subtract on it then leaves the quantity at 2.
                FormMainTab.alOrder[0] = new Order(1, Line(0).strGetItemName(), 4.5f, 2, "", 1, 1, "", 1);
                TouchList(main).Items[0].Selected = true;
                Tap(main, "HandleSubstractFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Substract(-)"]);
                Assert.Equal(2f, Line(0).sGetItemQty());
            }
        }

        [Fact]
        public void ALineTakesOnlyANumberAsItsPriceShownPerUnit()
        {
            using (FormMainTab main = OpenWith())
            {
                AddByCode(main, "202");
                // Beef Noodles is put in at 11.5 with quantity 2, and BindOrderData redraws the
                // list from alOrder so the row matches it.
                FormMainTab.alOrder[0] = new Order(4, Line(0).strGetItemName(), 11.5f, 2, "", 2, 0, "", 2);
                Ui.Call(main, "BindOrderData", 1);
                TouchList(main).Items[0].Selected = true;
                List<string> said = null;
                string strShown = null;
                bool bStayed = false;
                With<FormComment>(() => Tap(main, "HandleCommentFromTouchList", Ui.Get<Panel>(main, "OrderTouchPanel3").Controls["Comment"]), form =>
                {
                    // The dialog shows the unit price, 11.5, not the line amount of 23.
                    strShown = Ui.Get<TextBox>(form, "textBoxPrice").Text;
                    Type(form, "textBoxPrice", "ten");
                    // Text that is not a number is refused with a message, and the dialog stays
                    // open for another try.
                    said = Answer(() => Ui.Press(form, "OK"), "OK");
                    bStayed = form.Visible;
                    Type(form, "textBoxPrice", "10");
                    Ui.Press(form, "OK");
                });
                Assert.Equal("11.5", strShown);
                Assert.Equal(new[] { "Please enter a valid price." }, said);
                Assert.True(bStayed);
                // 10 × 2 = 20.
                Assert.Equal("Beef Noodles|2|20|", Lines(main)[0]);
            }
        }

        private static string[] Totals(FormMainTab main)
        {
            // Totals rows have empty Text and a label in sub-item 1; sub-item 3 holds the amount,
            // and blank rows are skipped.
            return TouchList(main).Items.Cast<ListViewItem>().Where(i => i.Text == "" && i.SubItems[1].Text != "")
                .Select(i => i.SubItems[1].Text + "|" + i.SubItems[3].Text).ToArray();
        }
    }
}
