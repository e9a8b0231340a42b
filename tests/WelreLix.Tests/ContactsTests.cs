/*
 * Drives the contacts window frmHuman end to end against stored tables. Tests seed rows with
 * Ui.Store, open the form, and reach its controls and private handlers by name through Ui.Get,
 * Ui.Click and Ui.Call. Each test then checks both what the tree and list show and what Ui.Stored
 * reads back. Dialogs that a handler raises are answered by the actions passed to Ui.Modal, whose
 * message texts come back for assertions. The reminder theory builds FHumanRemind on its own, sets
 * its repeat controls with SetRepeat and reads the occurrence dates it writes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WelreLix.ZalveVoApp;
using Xunit;

namespace WelreLix.Tests
{
    /// <summary>
    /// The contacts book, through frmHuman as the main window opens it.
    /// </summary>
    public class ContactsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// environment, released last in Dispose.
        /// </summary>
        readonly TestEnv env = new TestEnv();
        /// <summary>
        /// The one main window a test opens; Tree, List and Listed all read from it, so they work
        /// only after Open.
        /// </summary>
        frmHuman form;

        public void Dispose()
        {
            // Stays null when a test never calls Open, as ReminderDatesForEachRepeat does.
            if (form != null) form.Dispose();
            env.Dispose();
        }

        frmHuman Open()
        {
            // Show rather than ShowDialog returns at once, so the test keeps control and can call
            // handlers directly; showing raises Load, after which the tree is already filled when
            // tests search it.
            form = new frmHuman();
            form.Show();
            return form;
        }

        /// <summary>
        /// Looked up by control name on each use instead of being cached, so it always reads the
        /// current form.
        /// </summary>
        TreeView Tree { get { return Ui.Get<TreeView>(form, "tvGroup"); } }

        ListView List { get { return Ui.Get<ListView>(form, "listView1"); } }

        /// <summary>
        /// Texts of the rows the list shows, in display order; tests that don't rely on that order
        /// sort the result first.
        /// </summary>
        string[] Listed { get { return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); } }

        /// <summary>
        /// Pre-order depth-first search returning the first node whose text matches exactly, or
        /// null; groups and contacts are both nodes, so it finds either, and with duplicate texts
        /// the one met first wins.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode found = Find(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Edits a label as the tree does: the edit begins, the handler runs, then the label unless cancelled.
        /// </summary>
        System.Collections.Generic.List<string> Rename(TreeNode node, string label, params Action<Form>[] answers)
        {
            // The edit is begun first so the node is in label-edit state when the handler runs, as
            // with the real control.
            node.BeginEdit();
            NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
            // The private handler is called directly instead of through the TreeView event; the
            // answers reply to any message box it shows, and those messages are what Rename
            // returns.
            System.Collections.Generic.List<string> messages = Ui.Modal(() => Ui.Call(form, "tvGroup_AfterLabelEdit", Tree, e), answers);
            // The handler rejects a name by setting CancelEdit, and only otherwise is the text
            // applied, so a rejected name leaves the old label in place.
            if (!e.CancelEdit) node.Text = label;
            return messages;
        }

        /// <summary>
        /// New keys for each test instance; the seeded contacts and schedule use them, and tests
        /// find their rows by these values.
        /// </summary>
        readonly string g1 = Guid.NewGuid().ToString(), g2 = Guid.NewGuid().ToString(), g3 = Guid.NewGuid().ToString(), s1 = Guid.NewGuid().ToString();

        /// <summary>
        /// Two groups and three contacts: 张三 (friends, with a label, two records, a circle member, a
        /// picture, an attachment and a person reminder), Alice and 王五 (colleagues); 张三 and 王五
        /// have Alice in their circles, Alice has 张三, and 张三 is one of an appointment's people.
        /// </summary>
        void Seed()
        {
            // Top-level group codes have four digits; each contact's CRMS022 holds its group code
            // and its CRMS021 extends that code by two digits, e.g. 000100 and 000101 under 0001.
            Ui.Store("h_trees", new object[] { "TREE001", "0000", "TREE002", "朋友" }, new object[] { "TREE001", "0001", "TREE002", "同事" });
            Ui.Store("h_infos",
                new object[] { "INFO800", g1, "INFO001", "张三", "INFO024", "男", "INFO003", "甲公司", "INFO004", "★★", "INFO008", "老同学", "INFO019", "北京", "INFO009", "13800001111", "CRMS022", "0000", "CRMS021", "000000" },
                new object[] { "INFO800", g2, "INFO001", "Alice", "INFO024", "女", "INFO013", "alice@example.com", "INFO019", "上海", "CRMS022", "0001", "CRMS021", "000100" },
                new object[] { "INFO800", g3, "INFO001", "王五", "CRMS022", "0001", "CRMS021", "000101" });
            Ui.Store("h_labels", new object[] { "LABE001", "老同学" });
            // Records 10 and 100 days old, which put 张三 into two different age buckets in the
            // contact view.
            Ui.Store("h_links", new object[] { "LINK800", Guid.NewGuid().ToString(), "LINK700", g1, "LINK001", DateTime.Today.AddDays(-10), "LINK003", "电话" },
                new object[] { "LINK800", Guid.NewGuid().ToString(), "LINK700", g1, "LINK001", DateTime.Today.AddDays(-100), "LINK003", "拜访" });
            // HUMS700 is the owner and HUMS001 the member; the last row has an unseeded owner and
            // HUMS002 set to 1, so deleting 张三 has to clear rows where the key appears on either
            // side.
            Ui.Store("h_humas", new object[] { "HUMS800", Guid.NewGuid().ToString(), "HUMS700", g1, "HUMS001", g2, "HUMS002", 0 },
                new object[] { "HUMS800", Guid.NewGuid().ToString(), "HUMS700", g2, "HUMS001", g1, "HUMS002", 0 },
                new object[] { "HUMS800", Guid.NewGuid().ToString(), "HUMS700", g3, "HUMS001", g2, "HUMS002", 0 },
                new object[] { "HUMS800", Guid.NewGuid().ToString(), "HUMS700", Guid.NewGuid().ToString(), "HUMS001", g1, "HUMS002", 1 });
            string picture = env.UserDataPath + "p.png";
            // A real image file is written so the picture tab has a readable file behind its one
            // row.
            new System.Drawing.Bitmap(8, 8).Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            Ui.Store("h_picts", new object[] { "PICT800", Guid.NewGuid().ToString(), "PICT700", g1, "PICT001", picture, "PICT002", "p.png" });
            Ui.Store("c_files", new object[] { "FILE800", Guid.NewGuid().ToString(), "FILE700", g1, "FILE001", 0, "FILE002", "a.txt", "FILE005", env.UserDataPath + "a.txt" });
            // The schedule points at 张三 through SCHE020, and the reminder row points at the
            // schedule through AWOE700 = s1, so deleting the contact has to follow both links.
            Ui.Store("s_scher", new object[] { "SCHE800", s1, "SCHE001", "请联系:张三", "SCHE018", 2, "SCHE020", g1 });
            Ui.Store("c_awoke", new object[] { "AWOE800", Guid.NewGuid().ToString(), "AWOE700", s1, "AWOE001", 2, "AWOE002", "2027-03-01" });
        }

        void SelectListed(string name)
        {
            ListViewItem item = List.Items.Cast<ListViewItem>().First(i => i.Text == name);
            // Earlier selection is cleared so only this item is selected when the click handler
            // reads it.
            List.SelectedItems.Clear();
            item.Selected = true;
            // The click handler fills the detail tabs from the selected item.
            Ui.Click(form, "listView1_Click");
        }

        /// <summary>
        /// Fills FAddHuman's fields and saves it.
        /// </summary>
        static Action<Form> SaveContact(params string[] pairs)
        {
            return f =>
            {
                // Pairs alternate field suffix and text, e.g. ("INFO001", "赵六") sets edtINFO001 to
                // 赵六, so the count has to be even.
                for (int i = 0; i < pairs.Length; i += 2) Ui.Control<Control>(f, "edt" + pairs[i]).Text = pairs[i + 1];
                // Save comes last, after every field is filled.
                Ui.Control<Button>(f, "btnSave").PerformClick();
            };
        }

        [Fact]
        public void GroupTreeNewRenameDeleteAndExpand()
        {
            Ui.Store("h_trees", new object[] { "TREE001", "0000", "TREE002", "朋友" });
            Ui.Store("h_infos", new object[] { "INFO800", Guid.NewGuid().ToString(), "INFO001", "张三", "CRMS022", "0000", "CRMS021", "000000" });
            Open();
            TreeNode friends = Find(Tree.Nodes, "朋友");
            Assert.Equal("张三", friends.Nodes[0].Text);

            TreeNode added = null;
            // New groups under the root take the next free top-level code: with 0000 present, 同学
            // gets 0001 and 邻居 gets 0002.
            foreach (string name in new[] { "同学", "邻居" })
            {
                // The root is reselected on each pass because btnNewGroup leaves the new node
                // selected.
                Tree.SelectedNode = Tree.Nodes[0];
                Ui.Click(form, "btnNewGroup_Click");
                added = Tree.SelectedNode;
                Rename(added, name);
            }
            Assert.Equal("0002", added.Tag);
            Assert.Equal("同学", Ui.Stored("h_trees").Select("TREE001='0001'")[0]["TREE002"]);

            Tree.SelectedNode = Find(Tree.Nodes, "同学");
            // The delete asks for confirmation, answered with OK.
            Ui.Modal(() => Ui.Click(form, "btnDelete_Click"), Ui.Answer("OK"));
            Assert.Empty(Ui.Stored("h_trees").Select("TREE001='0001'"));
            Assert.Null(Find(Tree.Nodes, "同学"));

            // A new group after a delete takes a code no other group has.
            Tree.SelectedNode = Tree.Nodes[0];
            Ui.Click(form, "btnNewGroup_Click");
            // With 0000 and 0002 left, the new group gets 0003 and does not reuse the freed 0001.
            Assert.Equal("0003", Tree.SelectedNode.Tag);
            Rename(Tree.SelectedNode, "球友");
            // Stored rows keep insertion order: 同学 is gone and 球友 comes last.
            Assert.Equal(new[] { "朋友", "邻居", "球友" }, Ui.Stored("h_trees").Rows.Cast<DataRow>().Select(r => r["TREE002"]).ToArray());
            // 球友 is still selected after Rename, so this delete removes it.
            Ui.Modal(() => Ui.Click(form, "btnDelete_Click"), Ui.Answer("OK"));
            Assert.Equal(new[] { "朋友", "邻居" }, Ui.Stored("h_trees").Rows.Cast<DataRow>().Select(r => r["TREE002"]).ToArray());

            // Only the button text's change is checked, which shows the toggle ran.
            string before = Ui.Get<Button>(form, "btnExpand").Text;
            Ui.Click(form, "btnExpand_Click");
            Assert.NotEqual(before, Ui.Get<Button>(form, "btnExpand").Text);
        }
    
        [Fact]
        public void NewGroupCodesFollowTheParentAndStopAtFiveLevels()
        {
            Open();
            // Starting at the root, each new group takes its parent's code plus 00 (its first
            // child code), building a chain five levels deep.
            TreeNode parent = Tree.Nodes[0];
            for (int level = 1; level <= 5; level++)
            {
                Tree.SelectedNode = parent;
                Ui.Click(form, "btnNewGroup_Click");
                Assert.Equal(parent.Tag + "00", Tree.SelectedNode.Tag);
                parent = Tree.SelectedNode;
            }
            Tree.SelectedNode = parent.Parent;
            // A second child of the fourth-level group gets 01, because 00 is already taken.
            Ui.Click(form, "btnNewGroup_Click");
            Assert.Equal(parent.Parent.Tag + "01", Tree.SelectedNode.Tag);

            Tree.SelectedNode = parent;
            // The fifth-level group cannot take a child: the message shows and no row is added,
            // which leaves 6 rows (the chain of 5 plus the sibling).
            Assert.Equal(new[] { "您的分组不能超过5组！" }, Ui.Modal(() => Ui.Click(form, "btnNewGroup_Click"), Ui.Answer("OK")));
            Assert.Equal(6, Ui.Stored("h_trees").Rows.Count);
        }

        [Fact]
        public void GroupNamesMustBeFilledAndFreeOfIllegalCharacters()
        {
            Ui.Store("h_trees", new object[] { "TREE001", "0000", "TREE002", "朋友" });
            Open();
            TreeNode friends = Find(Tree.Nodes, "朋友");
            // Both names are rejected and the edit is cancelled, so the node text and the stored
            // row keep 朋友.
            Assert.Equal(new[] { "节点不可为空！" }, Rename(friends, "", Ui.Answer("OK")));
            Assert.Equal(new[] { "不可包含非法字符：'@','.', ',', '!'" }, Rename(friends, "a@b", Ui.Answer("OK")));
            Assert.Equal("朋友", friends.Text);
            Assert.Equal("朋友", Ui.Stored("h_trees").Rows[0]["TREE002"]);
        }

        [Fact]
        public void CategoryViewsCountAndListTheirContacts()
        {
            Seed();
            Open();
            Ui.Click(form, "btnLabel_Click");
            ListView labels = Ui.Get<ListView>(form, "lvLabel");
            // Only 张三 carries a label (INFO008 老同学), so selecting it lists only 张三.
            Assert.Equal("老同学", labels.Items[0].Text);
            labels.Items[0].Selected = true;
            Ui.Click(form, "lvLabel_Click");
            Assert.Equal(new[] { "张三" }, Listed);

            Ui.Click(form, "btnGrade_Click");
            // The grade view counts contacts per INFO004 value; 张三's ★★ gives ★★(1).
            Assert.Contains("★★(1)", Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            Ui.Click(form, "btnUnit_Click");
            // The unit view groups contacts by INFO003; Alice and 王五 have none and fall under 未填写
            // (2), written with a space before the count, unlike the other views.
            Assert.Equal(new[] { "甲公司", "未填写 (2)" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Tree.SelectedNode = Tree.Nodes[0].Nodes[1];
            Assert.Equal(new[] { "Alice", "王五" }, Listed.OrderBy(n => n).ToArray());

            Ui.Click(form, "btnContact_Click");
            string[] ages = Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            // 张三's two records, 10 and 100 days old, count once in 一周前 and once in 三月前, while the
            // two contacts with no record give 没有记录(2).
            Assert.Contains("一周前(1)", ages);
            Assert.Contains("三月前(1)", ages);
            Assert.Contains("没有记录(2)", ages);
            Tree.SelectedNode = Tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("没有记录"));
            Assert.Equal(new[] { "Alice", "王五" }, Listed.OrderBy(n => n).ToArray());
        }

        [Fact]
        public void SearchByToolbarBoxSearchTabAllFieldsAndLetters()
        {
            Seed();
            Open();
            Ui.Get<ToolStripTextBox>(form, "toolSelectTxt").Text = "三";
            // A search runs when Enter arrives as '\r' in the key press; 三 matches only 张三.
            Ui.Call(form, "toolSelectTxt_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "张三" }, Listed);

            // The phone radio limits txtSelect to phone numbers, and 1380 starts only 张三's
            // INFO009.
            Ui.Get<RadioButton>(form, "radiobtnTelNum").Checked = true;
            Ui.Get<TextBox>(form, "txtSelect").Text = "1380";
            Ui.Call(form, "txtSelect_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "张三" }, Listed);

            // With the radio cleared, the search button looks at all fields; example occurs only
            // in Alice's e-mail.
            Ui.Get<RadioButton>(form, "radiobtnTelNum").Checked = false;
            Ui.Get<TextBox>(form, "txtSelect").Text = "example";
            Ui.Click(form, "btnSearch_Click");
            Assert.Equal(new[] { "Alice" }, Listed);

            // Letter buttons filter by initial: 张三 under Z, 王五 under W and Alice under A, and All
            // brings back all 3.
            Ui.Click(form, "toolStripButtonZ_Click");
            Assert.Equal(new[] { "张三" }, Listed);
            Ui.Click(form, "toolStripButtonW_Click");
            Assert.Equal(new[] { "王五" }, Listed);
            Ui.Click(form, "toolStripButtonA_Click");
            Assert.Equal(new[] { "Alice" }, Listed);
            Ui.Click(form, "toolStripBtnAll_Click");
            Assert.Equal(3, List.Items.Count);

            Ui.Click(form, "menuDetail_Click");
            // The menu switches the list to the details view.
            Assert.Equal(View.Details, List.View);
        }

        /// <summary>
        /// Types into a grid cell as a user does: the cell entered, its editor filled.
        /// </summary>
        static void TypeInto(DataGridView grid, int row, string column, string text)
        {
            // The cell is made current first so BeginEdit opens that cell; EditingControl exists
            // only once the edit has begun.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Marking the cell dirty lets the typed text be committed when focus leaves the cell.
            grid.NotifyCurrentCellDirty(true);
        }

        [Fact]
        public void NewContactNeedsAGroupAndEditSavesTheContact()
        {
            Seed();
            Open();
            Tree.SelectedNode = Find(Tree.Nodes, "张三");
            // A contact node rather than a group is selected, so only the message shows and no
            // contact form opens.
            Assert.Equal(new[] { "请选择分组" }, Ui.Modal(() => Ui.Click(form, "btnNewHuman_Click"), Ui.Answer("OK")));

            Tree.SelectedNode = Find(Tree.Nodes, "朋友");
            // The new contact joins 朋友 and gets code 000001 because 张三 holds 000000; its INFO008
            // value 邻居 also adds a label row.
            Ui.Modal(() => Ui.Click(form, "btnNewHuman_Click"), SaveContact("INFO001", "赵六", "INFO009", "13900002222", "INFO008", "邻居"));
            DataRow added = Ui.Stored("h_infos").Select("INFO001='赵六'")[0];
            Assert.Equal("0000", added["CRMS022"]);
            Assert.Equal("000001", added["CRMS021"]);
            Assert.Equal("朋友", Find(Tree.Nodes, "赵六").Parent.Text);
            Assert.Single(Ui.Stored("h_labels").Select("LABE001='邻居'"));

            // A subgroup beside contacts, and a contact added after another of its group is deleted,
            // take codes no other node has.
            Tree.SelectedNode = Find(Tree.Nodes, "朋友");
            // A subgroup under 朋友 draws from the same code space as 朋友's contacts, so it must
            // avoid 000000 and 000001.
            Ui.Click(form, "btnNewGroup_Click");
            Tree.SelectedNode = Find(Tree.Nodes, "同事");
            SelectListed("Alice");
            // Deleting Alice frees 000100 while 王五 keeps 000101, so 孙七's new code must not repeat
            // 000101.
            Ui.Modal(() => Ui.Click(form, "btnDelete_Click"), Ui.Answer("OK"));
            Tree.SelectedNode = Find(Tree.Nodes, "同事");
            Ui.Modal(() => Ui.Click(form, "btnNewHuman_Click"), SaveContact("INFO001", "孙七"));
            // Group codes and contact codes are pooled, and the distinct count proves no two of
            // them collide.
            string[] codes = Ui.Stored("h_trees").Rows.Cast<DataRow>().Select(r => r["TREE001"].ToString())
                .Concat(Ui.Stored("h_infos").Rows.Cast<DataRow>().Select(r => r["CRMS021"].ToString())).ToArray();
            Assert.Equal(codes.Length, codes.Distinct().Count());

            Tree.SelectedNode = Find(Tree.Nodes, "朋友");
            // Selecting without a click is enough, because the double-click handler reads the
            // selection itself.
            List.Items.Cast<ListViewItem>().First(i => i.Text == "张三").Selected = true;
            DateTime later = DateTime.Today.AddDays(5);
            Ui.Modal(() => Ui.Click(form, "listView1_DoubleClick"), f =>
            {
                Assert.Equal("甲公司", Ui.Control<TextBox>(f, "edtINFO003").Text);
                // Two records added, the first one's date typed over with a later one, then Tab.
                DataGridView links = Ui.Control<DataGridView>(f, "dgvLink");
                ((TabControl)links.Parent.Parent).SelectedTab = (TabPage)links.Parent;
                // The grid's tab is made current before two rows are added.
                Ui.Control<Button>(f, "btnAddLink").PerformClick();
                Ui.Control<Button>(f, "btnAddLink").PerformClick();
                // The earlier of the two rows just added, counted back from the end of the grid.
                int first = links.Rows.Count - 2;
                TypeInto(links, first, "colLINK003", "邮件");
                TypeInto(links, first, "colLINK001", later.ToString());
                // Tab goes through the grid's dialog-key path, moving off the cell so the typed
                // date commits before saving.
                Ui.Call(links, "ProcessDialogKey", Keys.Tab);
                SaveContact("INFO003", "乙公司")(f);
            });
            Assert.Equal("乙公司", Ui.Stored("h_infos").Select("INFO001='张三'")[0]["INFO003"]);
            // The stored record date equals the date typed in; both are whole days because they
            // come from DateTime.Today.
            Assert.Equal(later, DateTime.Parse(Ui.Stored("h_links").Select("LINK003='邮件'")[0]["LINK001"].ToString()));
        }

        [Fact]
        public void ClickingAContactFillsItsDetailTabs()
        {
            Seed();
            Open();
            Tree.SelectedNode = Find(Tree.Nodes, "朋友");
            SelectListed("张三");
            Assert.Equal("甲公司", Ui.Get<TextBox>(form, "edtINFO003").Text);
            // Tab titles carry counts: 2 records, 1 attachment and 1 picture for 张三.
            Assert.Equal("联系记录(2)", Ui.Get<TabPage>(form, "tabPage2").Text);
            Assert.Equal("附件(1)", Ui.Get<TabPage>(form, "tabPage6").Text);
            Assert.Equal("图片(1)", Ui.Get<TabPage>(form, "tabPage5").Text);
            Assert.Single(Ui.Get<ListView>(form, "lvPictrues").Items);
            ListView circle = Ui.Get<ListView>(form, "lvHumas");
            // 张三's circle row has Alice as member, so Alice is the first item.
            Assert.Equal("Alice", circle.Items[0].Text);

            // The circle tab is made current before the double-click opens Alice's own record,
            // which is cancelled so nothing is saved.
            Ui.Get<TabControl>(form, "tabControl2").SelectedTab = Ui.Get<TabPage>(form, "tabPage4");
            circle.Items[0].Selected = true;
            Ui.Modal(() => Ui.Click(form, "lvHumas_DoubleClick"), f =>
            {
                Assert.Equal("Alice", Ui.Control<TextBox>(f, "edtINFO001").Text);
                Ui.Control<Button>(f, "btnCancel").PerformClick();
            });
        }

        [Fact]
        public void DeletingAContactRemovesItsCircleRecordsFilesPicturesAndReminders()
        {
            Seed();
            Open();
            Tree.SelectedNode = Find(Tree.Nodes, "朋友");
            SelectListed("张三");
            Ui.Modal(() => Ui.Click(form, "btnDelete_Click"), Ui.Answer("OK"));

            Assert.Empty(Ui.Stored("h_infos").Select("INFO800='" + g1 + "'"));
            Assert.Equal(2, Ui.Stored("h_infos").Rows.Count);
            // Every circle row with 张三 as owner or member is gone; only 王五's row, whose member is
            // Alice, remains.
            Assert.Equal(new object[] { g3 }, Ui.Stored("h_humas").Rows.Cast<DataRow>().Select(r => r["HUMS700"]).ToArray());
            Assert.Empty(Ui.Stored("h_links").Rows);
            Assert.Empty(Ui.Stored("h_picts").Rows);
            Assert.Empty(Ui.Stored("c_files").Rows);
            // The schedule tied to 张三 and the reminder row tied to that schedule are both gone.
            Assert.Empty(Ui.Stored("s_scher").Rows);
            Assert.Empty(Ui.Stored("c_awoke").Rows);
            Assert.Null(Find(Tree.Nodes, "张三"));

            // Alice, whose circle held 张三, opens and is deleted in turn.
            Tree.SelectedNode = Find(Tree.Nodes, "同事");
            SelectListed("Alice");
            // Alice's only circle row named 张三, so her circle now counts 0.
            Assert.Equal("人脉圈(0)", Ui.Get<TabPage>(form, "tabPage4").Text);
            Ui.Modal(() => Ui.Click(form, "btnDelete_Click"), Ui.Answer("OK"));
            Assert.Equal(new object[] { "王五" }, Ui.Stored("h_infos").Rows.Cast<DataRow>().Select(r => r["INFO001"]).ToArray());
            // Deleting Alice removes 王五's row that pointed at her, which empties the table.
            Assert.Empty(Ui.Stored("h_humas").Rows);
        }

        [Fact]
        public void ContactReminderIsSavedWithTheContact()
        {
            Seed();
            Open();
            Tree.SelectedNode = Find(Tree.Nodes, "同事");
            SelectListed("Alice");
            Ui.Modal(() => Ui.Click(form, "listView1_DoubleClick"), f =>
            {
                // btnRemind opens the reminder dialog, answered by the second action, before
                // btnSave stores the contact.
                Ui.Control<Button>(f, "btnRemind").PerformClick();
                Ui.Control<Button>(f, "btnSave").PerformClick();
            }, remind =>
            {
                // Daily every 2 days, 3 times, at 9:00.
                SetRepeat(remind, "daily-count");
                Ui.Get<ComboBox>(remind, "edtSCHE003").SelectedItem = "9:00";
                Ui.Click(remind, "btnEnter_Click");
            });

            // Reopened, the reminder shows its stored time.
            SelectListed("Alice");
            // Alice opens again without a new click; the reminder dialog reads back the stored
            // time and is closed, then the contact form is cancelled.
            Ui.Modal(() => Ui.Click(form, "listView1_DoubleClick"), f =>
            {
                Ui.Control<Button>(f, "btnRemind").PerformClick();
                Ui.Control<Button>(f, "btnCancel").PerformClick();
            }, remind =>
            {
                Assert.Equal("9:00", Ui.Get<ComboBox>(remind, "edtSCHE003").Text);
                remind.Close();
            });

            // The schedule is found by Alice's key g2 and titled 请联系: plus her name, and it gets 3
            // reminder rows, one for each of the 3 occurrences.
            DataRow schedule = Ui.Stored("s_scher").Select("SCHE020='" + g2 + "'")[0];
            Assert.Equal("9:00", schedule["SCHE003"]);
            Assert.Equal(2, schedule["SCHE018"]);
            Assert.Equal("请联系:Alice", schedule["SCHE001"]);
            Assert.Contains("Type = \"0\"", schedule["SCHE021"].ToString());
            Assert.Equal(3, Ui.Stored("c_awoke").Select("AWOE700='" + schedule["SCHE800"] + "'").Length);
        }

        /// <summary>
        /// A Monday, the start date of most repeat cases.
        /// </summary>
        static readonly DateTime March1 = new DateTime(2027, 3, 1);

        /// <summary>
        /// Sets FHumanRemind's repeat controls for one case; the start is Monday 2027-03-01.
        /// </summary>
        static void SetRepeat(Form remind, string repeat)
        {
            Ui.Get<CheckBox>(remind, "edtSCHE017").Checked = true;
            // monthend starts on 31 January, so the 31st day falls back to the last day of shorter
            // months: 2027-02-28, 2027-03-31, 2027-04-30.
            Ui.Get<DateTimePicker>(remind, "edtPERI014").Value = repeat.StartsWith("monthend") ? new DateTime(2027, 1, 31) : March1;
            bool byCount = repeat.EndsWith("count");
            Ui.Get<RadioButton>(remind, byCount ? "rdRepeatNum" : "rdRepeatDate").Checked = true;
            // A count of 3 applies to the count cases; the end-date cases stop at edtPERI017
            // instead.
            Ui.Get<NumericUpDown>(remind, "edtPERI016").Value = 3;
            switch (repeat.Split('-')[0])
            {
                case "daily":
                    Ui.Get<RadioButton>(remind, "rdDay").Checked = true;
                    // Every 2 days by count gives 03-01, 03-03 and 03-05; every day up to 03-03
                    // gives 03-01, 03-02 and 03-03.
                    Ui.Get<NumericUpDown>(remind, "edtPERI003").Value = byCount ? 2 : 1;
                    // Dates picked keep the pickers' times of day, the end picker's a little earlier.
                    Ui.Get<DateTimePicker>(remind, "edtPERI014").Value = March1.AddHours(12);
                    // The end time of 11:59:59 falls before the start's 12:00, yet 03-03 is still
                    // expected, so the end is compared by date.
                    Ui.Get<DateTimePicker>(remind, "edtPERI017").Value = new DateTime(2027, 3, 3, 11, 59, 59);
                    break;
                case "weekly":
                case "weekly2":
                    Ui.Get<RadioButton>(remind, "rdWeek").Checked = true;
                    // Monday and Wednesday give 03-01, 03-03 and 03-08; every second week gives
                    // 03-01, 03-03 and then 03-15; ending on 03-09 also stops at 03-08.
                    Ui.Get<NumericUpDown>(remind, "edtWeekNum").Value = repeat.StartsWith("weekly2") ? 2 : 1;
                    Ui.Get<CheckBox>(remind, "edtMonday").Checked = true;
                    Ui.Get<CheckBox>(remind, "edtWednesday").Checked = true;
                    Ui.Get<DateTimePicker>(remind, "edtPERI017").Value = new DateTime(2027, 3, 9);
                    break;
                case "weeknoday":
                    Ui.Get<RadioButton>(remind, "rdWeek").Checked = true;
                    // Weekly with no weekday ticked; the expected dates are one a week from the
                    // start: 03-01, 03-08 and 03-15.
                    Ui.Get<CheckBox>(remind, "edtMonday").Checked = false;
                    break;
                case "monthday":
                case "monthend":
                    Ui.Get<RadioButton>(remind, "rdMonth").Checked = true;
                    Ui.Get<RadioButton>(remind, "rdMDay").Checked = true;
                    // Day 15 each month from 03-01 gives 03-15, 04-15 and 05-15 by count, and an
                    // end of 05-01 stops after 04-15.
                    Ui.Get<NumericUpDown>(remind, "edtPERI006").Value = repeat.StartsWith("monthend") ? 31 : 15;
                    Ui.Get<NumericUpDown>(remind, "edtMonthNum").Value = 1;
                    Ui.Get<DateTimePicker>(remind, "edtPERI017").Value = new DateTime(2027, 5, 1);
                    break;
                case "monthweek":
                    Ui.Get<RadioButton>(remind, "rdMonth").Checked = true;
                    Ui.Get<RadioButton>(remind, "rdMWeek").Checked = true;
                    // First Monday of the month, every month.
                    Ui.Get<ComboBox>(remind, "comboBox1").SelectedItem = "第一个";
                    Ui.Get<ComboBox>(remind, "comboBox2").SelectedItem = "星期一";
                    Ui.Get<NumericUpDown>(remind, "numericUpDown5").Value = 1;
                    break;
                case "yearday":
                    Ui.Get<RadioButton>(remind, "rdYear").Checked = true;
                    Ui.Get<RadioButton>(remind, "rdYearDay").Checked = true;
                    // The month at index 5 with day 10; the expected dates are June 10 each year,
                    // ending before 2029-01-01.
                    Ui.Get<ComboBox>(remind, "comboBox5").SelectedIndex = 5;
                    Ui.Get<NumericUpDown>(remind, "numericUpDown7").Value = 10;
                    Ui.Get<DateTimePicker>(remind, "edtPERI017").Value = new DateTime(2029, 1, 1);
                    break;
            }
        }

        [Theory]
        [InlineData("daily-count", "2027-03-01 2027-03-03 2027-03-05")]
        [InlineData("daily-end", "2027-03-01 2027-03-02 2027-03-03")]
        [InlineData("weekly-count", "2027-03-01 2027-03-03 2027-03-08")]
        [InlineData("weekly-end", "2027-03-01 2027-03-03 2027-03-08")]
        [InlineData("weekly2-count", "2027-03-01 2027-03-03 2027-03-15")]
        [InlineData("weeknoday-count", "2027-03-01 2027-03-08 2027-03-15")]
        [InlineData("monthday-count", "2027-03-15 2027-04-15 2027-05-15")]
        [InlineData("monthday-end", "2027-03-15 2027-04-15")]
        [InlineData("monthend-count", "2027-02-28 2027-03-31 2027-04-30")]
        [InlineData("monthweek-count", "2027-04-05 2027-05-03 2027-06-07")]
        [InlineData("yearday-end", "2027-06-10 2028-06-10")]
        public void ReminderDatesForEachRepeat(string repeat, string expected)
        {
            DataSet scher = Ui.Stored("s_scher").DataSet, awoke = Ui.Stored("c_awoke").DataSet;
            FHumanRemind remind = new FHumanRemind();
            // The dialog works on the two stored tables through binding sources over their
            // DataSets, for contact g1 named 张三.
            remind.getData(scher, new BindingSource(scher, "s_scher"), awoke, new BindingSource(awoke, "c_awoke"), g1, "张三");
            remind.Show();
            SetRepeat(remind, repeat);
            Ui.Click(remind, "btnEnter_Click");

            // Occurrence dates in table row order, reduced to yyyy-MM-dd so times of day don't
            // affect the comparison.
            string[] dates = awoke.Tables[0].Rows.Cast<DataRow>().Select(r => DateTime.Parse(r["AWOE002"].ToString()).ToString("yyyy-MM-dd")).ToArray();
            Assert.Equal(expected.Split(' '), dates);
            Assert.Equal(1, scher.Tables[0].Rows[0]["SCHE011"]);
            // Each occurrence is on its day: the appointment ends on its start day, not the range's end.
            Assert.Equal(scher.Tables[0].Rows[0]["SCHE002"], scher.Tables[0].Rows[0]["SCHE004"]);
        }
    }
}
