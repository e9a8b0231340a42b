/*
 * Shows contact rows from the H_INFOS table in one tree control, switching between an editable
 * group hierarchy, category views that bucket the master rows by unit, job, star grade, age of
 * link records or location, and a separate label list. The group hierarchy lives in Treeds, loaded
 * from the schema and user copies of h_trees.xml. Each group's TREE001 code is its parent's code
 * plus two digits, and a contact hangs under the group whose code equals its CRMS022. Each view
 * button clears tvGroup, adds a fresh root and fills it; only the group view enables label editing
 * and the MouseDown handler that keeps the root from being renamed. Adding or renaming a group
 * changes Treeds and writes the user file at once.
 */
using WelreLix.Interface;
using System;
using System.Data;
using System.Windows.Forms;
using WelreLix.Lib.CommonLib;
using WelreLix.Lib.SystemLib;

namespace WelreLix.ZalveVoApp
{
    public partial class frmHuman : WelreLix.BaseForm.frmBaseM
    {
        /// <summary>
        /// Sets the base form's service type to H_INFOS after the designer controls exist.
        /// </summary>
        public frmHuman()
        {
            InitializeComponent();

            this._ServiceType = DataServiceType.H_INFOS;

        }

        private void tpQuery_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Toggles panel2 and shows an arrow glyph on the button that matches the panel's new
        /// state.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (panel2.Visible == true)
            {
                this.panel2.Visible = false;
                this.button8.Text = "∨";
            }
            else
            {
                this.panel2.Visible = true;
                this.button8.Text = "∧";
            }
        }

        /// <summary>
        /// Loads the group table and builds the initial group tree; InittvGroup expects tvGroup to
        /// already have a root node at index 0 whose Tag is the top group code.
        /// </summary>
        private void frmHuman_Load(object sender, EventArgs e)
        {
            Treeds.Clear();

            // Both paths use the same file name under different folders; the user-data copy is
            // also where SaveDataToXml writes.
            string SchemaTreeFile = GlobalVar.AppInfo.XmlSchemaPath + "h_trees.xml";
            string UserTreeFile = GlobalVar.AppInfo.XmlUserDataPath + "h_trees.xml";

            Treeds = ServiceProvider.GetSysDataService().GetXmlEncryptData(SchemaTreeFile, UserTreeFile);
            // Marks the freshly loaded rows unchanged, so only edits made in this form count as
            // pending changes.
            Treeds.AcceptChanges();

            InittvGroup();

            // The handlers are called directly with a null EventArgs.
            btnExpand_Click(this, null);
            menuBigIcon_Click(this, null);
        }

        /// <summary>
        /// Adds each given tree row as a group node (image 0) under rootNode, then that group's
        /// contacts, then recurses into the group's sub-groups, so the whole subtree below rootNode
        /// is built depth-first.
        /// </summary>
        private void CycAddNode(TreeNode rootNode, DataRow[] dr)
        {
            foreach (DataRow drRow in dr)
            {
                string icode = drRow["TREE001"].ToString();
                TreeNode trNode = new TreeNode("", 0, 0);
                trNode.Tag = drRow["TREE001"];
                trNode.Text = drRow["TREE002"].ToString();

                rootNode.Nodes.Add(trNode);




                if (MasterXmlDataSet.Tables["H_INFOS"].Rows.Count > 0)
                {




                    DataRow[] dtRow = MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format(" CRMS022 = '{0}'", trNode.Tag));


                    foreach (DataRow dt in dtRow)
                    {
                        int i = 1;
                        // The image index follows INFO024: empty gives 1, "男" gives 2, and any
                        // other value gives 3.
                        if (dt["INFO024"].ToString() == "")
                            i = 1;
                        else if (dt["INFO024"].ToString() == "男")
                            i = 2;
                        else
                            i = 3;
                        TreeNode trNode2 = new TreeNode("", i, i);
                        trNode2.Tag = dt["CRMS021"];
                        trNode2.Text = dt["INFO001"].ToString();
                        trNode2.Name = "Detail";

                        trNode.Nodes.Add(trNode2);


                    }
                }



                // Direct children are the rows whose code starts with this code and is exactly two
                // characters longer, sorted by code; for "0001" this matches "000100" to "000199"
                // but not the deeper "00010001".
                CycAddNode(trNode, Treeds.Tables[0].Select(string.Format("TREE001 like '{0}%' and LEN(TREE001) = {1}", icode, icode.Length + 2), "TREE001"));
            }
        }


        /// <summary>
        /// Adds a new group under the selected group, or under the root when nothing is selected,
        /// stores it in Treeds and opens its label for editing.
        /// </summary>
        private void btnNewGroup_Click(object sender, EventArgs e)
        {
            if (tvGroup.SelectedNode == null)
                tvGroup.SelectedNode = tvGroup.Nodes[0];

            // A contact node cannot hold groups, so its parent group becomes the target instead.
            if (tvGroup.SelectedNode.Name == "Detail")
                tvGroup.SelectedNode = tvGroup.SelectedNode.Parent;

            // Codes grow by two characters per level from the root's "00", so a parent code of
            // length 10 means the selected group is already five levels down; a selected code of
            // "0000000000" (length 10) is allowed and yields a child of length 12, but a length-12
            // selection is refused.
            if (tvGroup.SelectedNode.Parent != null)
                if (tvGroup.SelectedNode.Parent.Tag.ToString().Length >= 10)
                {
                    ShowMsg("您的分组不能超过5组！");
                    return;
                }



            // The new code is the selected code plus two digits: one past the largest of all child
            // nodes, groups and contacts alike, or "00" for the first. For example, "0001" whose
            // children end at "000102" gives "000103", and with none it gives "000100".
            TreeNode tn1 = new TreeNode("我的新组", 0, 0);
            // 如果已经有子节点，则最后一个子节点+1
            tn1.Tag = NewChildCode(tvGroup.SelectedNode);
            
            // TreeNode.BeginEdit throws when the tree's LabelEdit is off, so it is switched on
            // before the edit begins.
            if (!tvGroup.LabelEdit)
                tvGroup.LabelEdit = true;
            tvGroup.SelectedNode.Nodes.Add(tn1);
            tvGroup.SelectedNode = tn1;
            tn1.BeginEdit();

            // The row is saved with the placeholder text; the name the user types is written later
            // through AfterLabelEdit and UpdateNodeToTable.
            InsertNodeToTable(tn1);
            
        }

        /// <summary>
        /// The code of a new child node, group or contact: the node's code plus two digits one past
        /// the largest suffix among all its child nodes, so no two nodes share a code.
        /// </summary>
        private string NewChildCode(TreeNode node)
        {
            // Starting at -1 makes a node with no children produce suffix 0, i.e. "00".
            int iLast = -1;
            foreach (TreeNode child in node.Nodes)
                iLast = Math.Max(iLast, DataLib.ObjectToInt(child.Tag.ToString().Substring(child.Tag.ToString().Length - 2)));
            // For node "0001" whose largest child suffix is 7, iLast + 1 is 8 and PadLeft gives
            // "08", so the result is "000108".
            return DataLib.ObjectToString(node.Tag) + DataLib.ObjectToString(iLast + 1).PadLeft(2, '0');
        }

        /// <summary>
        /// Switches to the editable group view and rebuilds it from Treeds and the contact table.
        /// </summary>
        private void btnGroup_Click(object sender, EventArgs e)
        {

            tvGroup.LabelEdit = true;
            // The group view attaches again the handler that the category views detach, once.
            tvGroup.MouseDown -= new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            tvGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            panel4.Visible = true;
            pl1.Visible = true;
            tvGroup.Nodes.Clear();
            tvGroup.Nodes.Add("分组");
            // "00" is the top code that InittvGroup queries under and that tvGroup_MouseDown
            // treats as the root that may not be renamed.
            tvGroup.Nodes[0].Tag = "00";
            InittvGroup();
        }

        /// <summary>
        /// Rebuilds the label list from the label file, leaving the tree as it is and hiding pl1.
        /// </summary>
        private void btnLabel_Click(object sender, EventArgs e)
        {
            dsLabel = new DataSet();
            pl1.Visible = false;
            lvLabel.Items.Clear();
            InitlvLabel();
           
            
        }

        private void btnGrade_Click(object sender, EventArgs e)
        {

            tvGroup.LabelEdit = false;
            // Each category view turns editing off and detaches the MouseDown handler, which would
            // otherwise switch LabelEdit back on for every non-root node clicked.
            tvGroup.MouseDown -= new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            pl1.Visible = true;
            panel4.Visible = false;
            tvGroup.Nodes.Clear();
            tvGroup.Nodes.Add("星级");
            InittvGrade();
        }

        private void btnUnit_Click(object sender, EventArgs e)
        {

            tvGroup.LabelEdit = false;
            tvGroup.MouseDown -= new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            pl1.Visible = true;
            panel4.Visible = false;
            tvGroup.Nodes.Clear();
            tvGroup.Nodes.Add("单位");
            InittvUnit();
        }

        private void btnJob_Click(object sender, EventArgs e)
        {

            tvGroup.LabelEdit = false;
            tvGroup.MouseDown -= new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            pl1.Visible = true;
            panel4.Visible = false;
            tvGroup.Nodes.Clear();
            tvGroup.Nodes.Add("职务");
            InittvJob();
        }

        private void btnContact_Click(object sender, EventArgs e)
        {
            tvGroup.LabelEdit = false;
            tvGroup.MouseDown -= new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            pl1.Visible = true;
            panel4.Visible = false;
            tvGroup.Nodes.Clear();
            tvGroup.Nodes.Add("联系记录");
            InittvLink();
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {

            tvGroup.LabelEdit = false;
            tvGroup.MouseDown -= new System.Windows.Forms.MouseEventHandler(tvGroup_MouseDown);
            pl1.Visible = true;
            panel4.Visible = false;
            tvGroup.Nodes.Clear();
            tvGroup.Nodes.Add("地理位置");
            InittvLocation();
        }

        #region 初始化TreeView
        /// <summary>
        /// Fills the selected root with its directly attached contacts, then with each top-level
        /// group together with its contacts and, through CycAddNode, all deeper groups.
        /// </summary>
        private void InittvGroup()
        {
            tvGroup.SelectedNode = tvGroup.Nodes[0];

            if (MasterXmlDataSet.Tables["H_INFOS"].Rows.Count > 0)
            {

                // Contacts whose CRMS022 equals the root code sit directly under the root, ahead
                // of the groups.
                DataRow[] dtRow = MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format(" CRMS022 = '{0}'", tvGroup.SelectedNode.Tag));

                
                foreach (DataRow dt in dtRow)
                {
                    int i = 1;
                    if (dt["INFO024"].ToString() == "")
                        i = 1;
                    else if (dt["INFO024"].ToString() == "男")
                        i = 2;
                    else
                        i = 3;
                    TreeNode trNode = new TreeNode("", i, i);
                    trNode.Tag = dt["CRMS021"];
                    trNode.Text = dt["INFO001"].ToString();
                    trNode.Name = "Detail";
                    tvGroup.SelectedNode.Nodes.Add(trNode);


                }
            }


            if (Treeds.Tables[0].Rows.Count > 0)
            {


                // With the root "00" this selects the four-character codes "0000" to "0099";
                // unlike CycAddNode this level is not sorted by code.
                DataRow[] dr = Treeds.Tables[0].Select(string.Format("TREE001 like '{0}%'  and LEN(TREE001) = {1} ", tvGroup.SelectedNode.Tag.ToString(), tvGroup.SelectedNode.Tag.ToString().Length + 2));



                foreach (DataRow drRow in dr)
                {
                    string icode = drRow["TREE001"].ToString();
                    TreeNode trNode = new TreeNode("", 0, 0);
                    trNode.Tag = drRow["TREE001"];
                    trNode.Text = drRow["TREE002"].ToString();

                    tvGroup.SelectedNode.Nodes.Add(trNode);
                    
                    if (MasterXmlDataSet.Tables["H_INFOS"].Rows.Count > 0)
                    {

                        DataRow[] dtRow = MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format(" CRMS022 = '{0}'", trNode.Tag));


                        foreach (DataRow dt in dtRow)
                        {
                            int i = 1;
                            if (dt["INFO024"].ToString() == "")
                                i = 1;
                            else if (dt["INFO024"].ToString() == "男")
                                i = 2;
                            else
                                i = 3;
                            TreeNode trNode2 = new TreeNode("", i, i);
                            trNode2.Tag = dt["CRMS021"];
                            trNode2.Text = dt["INFO001"].ToString();
                            trNode2.Name = "Detail";

                            trNode.Nodes.Add(trNode2);


                        }
                    }

                 
                    CycAddNode(trNode, Treeds.Tables[0].Select(string.Format("TREE001 like '{0}%' and LEN(TREE001) = {1}", icode, icode.Length + 2), "TREE001"));
                }
            }

        }


        /// <summary>
        /// Lists each distinct non-empty INFO003 value of the master rows once, then a final node
        /// giving how many rows left it empty; values "A", "", "A", "B" give A, B and "未填写 (1)".
        /// </summary>
        private void InittvUnit()
        {
            int count = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows.Count;
            int empty = 0;
            bool bl = true;
            for (int i = 0; i < count; i++)
            {

                if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO003"].ToString() == "")
                {
                    empty++;
                    continue;
                }
                TreeNode tn = new TreeNode();
                tn.Text = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO003"].ToString();
                bl = true;
                // Duplicates are found by comparing against the children already added, so each
                // new value is checked against every earlier distinct one.
                foreach (TreeNode item in tvGroup.Nodes[0].Nodes)
                {
                    if (tn.Text == item.Text)
                        bl = false;
                }

                if (!bl)
                    continue;

                tvGroup.Nodes[0].Nodes.Add(tn);
            }
            TreeNode tn1 = new TreeNode();
            
            // The count node is added last, after the distinct values, so it is always the final
            // child.
            tn1.Text = "未填写 (" + empty.ToString() + ")";

            tvGroup.Nodes[0].Nodes.Add(tn1);

            tvGroup.ExpandAll();
        }

        /// <summary>
        /// Same distinct-value listing as InittvUnit, using the INFO006 column.
        /// </summary>
        private void InittvJob()
        {
            int count = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows.Count;
            int empty = 0;
            bool bl = true;
            for (int i = 0; i < count; i++)
            {

                if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO006"].ToString() == "")
                {
                    empty++;
                    continue;
                }
                TreeNode tn = new TreeNode();
                tn.Text = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO006"].ToString();
                bl = true;
                foreach (TreeNode item in tvGroup.Nodes[0].Nodes)
                {
                    if (tn.Text == item.Text)
                        bl = false;
                }

                if (!bl)
                    continue;

                tvGroup.Nodes[0].Nodes.Add(tn);
            }
            TreeNode tn1 = new TreeNode();

            tn1.Text = "未填写 (" + empty.ToString() + ")";

            tvGroup.Nodes[0].Nodes.Add(tn1);

            tvGroup.ExpandAll();
        }

        /// <summary>
        /// Counts master rows whose INFO004 is exactly one to five stars and adds one node per
        /// grade with its count; the variable names run one step behind the grade, so emp counts
        /// one star.
        /// </summary>
        private void InittvGrade()
        {
            int count = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows.Count;
            int emp = 0, one = 0, two = 0, three = 0, four = 0;
            for (int i = 0; i < count; i++)
            {
                // Only these five exact strings are counted; an empty or any other INFO004 value
                // falls into no bucket, so the five counts can total less than the row count.
                if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO004"].ToString() == "★")
                {
                    emp++;
                }
                else if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO004"].ToString() == "★★")
                {
                    one++;
                }
                else if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO004"].ToString() == "★★★")
                {
                    two++;
                }
                else if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO004"].ToString() == "★★★★")
                {
                    three++;
                }
                else if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO004"].ToString() == "★★★★★")
                {
                    four++;
                }
                
                    
            }

            tvGroup.Nodes[0].Nodes.Add("★(" + emp.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("★★(" + one.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("★★★(" + two.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("★★★★(" + three.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("★★★★★(" + four.ToString() + ")");

            tvGroup.ExpandAll();
        }

        /// <summary>
        /// Buckets link records by how many days ago their LINK001 date was, and adds a final node
        /// for contacts that have no link record at all.
        /// </summary>
        private void InittvLink()
        {
            int aweek = 0, onemonth = 0, threemonth = 0, sixmonth = 0, oneyear = 0, bigoneyear = 0;
            int count = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows.Count;
            int count1 = ((DataSet)bdsLinks.DataSource).Tables[bdsLinks.DataMember].Rows.Count;
            // The no-record count is the number of contacts with no link row.
            int count2 = 0;
            for (int i = 0; i < count; i++)
                if (((DataSet)bdsLinks.DataSource).Tables[bdsLinks.DataMember].Select(string.Format("LINK700='{0}'", ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO800"])).Length == 0)
                    count2++;
            // Every link row is counted, so a contact with three link rows adds three to the
            // buckets.
            for (int i = 0; i < count1; i++)
            {
                object objtime = ((DataSet)bdsLinks.DataSource).Tables[bdsLinks.DataMember].Rows[i]["LINK001"];
                // TimeSpan.Days drops the fraction, so 6 days 23 hours counts as 6 and lands in
                // the first bucket; a future date gives a negative count and also lands there.
                TimeSpan ts = DateTime.Now - DataLib.ObjectToDateTime(objtime);

                // The ranges are 0–6, 7–29, 30–89, 90–179, 180–364 and 365 days or more; for
                // example, 45 days falls in the third range and goes to the "一月前" node.
                if (ts.Days < 7)
                {
                    aweek++;
                }
                else if (ts.Days >= 7 && ts.Days < 30)
                {
                    onemonth++;
                }
                else if (ts.Days >= 30 && ts.Days < 90)
                {
                    threemonth++;
                }
                else if (ts.Days >= 90 && ts.Days < 180)
                {
                    sixmonth++;
                }
                else if (ts.Days >= 180 && ts.Days < 365)
                {
                    oneyear++;
                }
                else if (ts.Days >= 365)
                {
                    bigoneyear++;
                }
            }

            tvGroup.Nodes[0].Nodes.Add("最近联系(" + aweek.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("一周前(" + onemonth.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("一月前(" + threemonth.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("三月前(" + sixmonth.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("半年前(" + oneyear.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("一年前(" + bigoneyear.ToString() + ")");

            tvGroup.Nodes[0].Nodes.Add("没有记录(" + count2.ToString() + ")");

            tvGroup.ExpandAll();
        }

        /// <summary>
        /// Loads the label file from its schema and user copies and adds one list item per row,
        /// showing LABE001.
        /// </summary>
        private void InitlvLabel()
        {
            string SchemaLableFile = GlobalVar.AppInfo.XmlSchemaPath + "h_labels.xml";
            string UserLableFile = GlobalVar.AppInfo.XmlUserDataPath + "h_labels.xml";
            dsLabel = ServiceProvider.GetSysDataService().GetXmlEncryptData(SchemaLableFile, UserLableFile);

            for (int i = 0; i < dsLabel.Tables[0].Rows.Count; i++)
            {
                ListViewItem Items = new ListViewItem();

                Items.SubItems[0].Text = dsLabel.Tables[0].Rows[i]["LABE001"].ToString();
                lvLabel.Items.Add(Items);
            }
        
        }

        /// <summary>
        /// Same distinct-value listing as InittvUnit, using the INFO019 column.
        /// </summary>
        private void InittvLocation()
        {
            int count = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows.Count;
            int empty = 0;
            bool bl = true;
            for (int i = 0; i < count; i++)
            {
                
                if (((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO019"].ToString() == "")
                {
                    empty++;
                    continue;
                }
                TreeNode tn = new TreeNode();
                tn.Text = ((DataSet)_bdsMaster.DataSource).Tables[_bdsMaster.DataMember].Rows[i]["INFO019"].ToString();
                bl = true;
                foreach (TreeNode item in tvGroup.Nodes[0].Nodes)
                {
                    if (tn.Text == item.Text)
                        bl = false;
                }

                if (!bl)
                    continue;

                tvGroup.Nodes[0].Nodes.Add(tn);
            }
            TreeNode tn1 = new TreeNode(); 
            tn1.Text = "未填写 (" + empty.ToString() +")";
            tvGroup.Nodes[0].Nodes.Add(tn1);
            tvGroup.ExpandAll();
        }
        #endregion

        /// <summary>
        /// Checks a finished label edit: a null label means the edit was cancelled and nothing
        /// happens; an empty label or one containing '@', '.', ',' or '!' is rejected and the
        /// editor reopens; any other label is committed and saved.
        /// </summary>
        private void tvGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    if (e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) == -1)
                    {
                        // During AfterLabelEdit the node still shows the old text, which is why
                        // UpdateNodeToTable takes the name from e.Label rather than e.Node.Text.
                        e.Node.EndEdit(false);
                        UpdateNodeToTable(e);
                    }
                    else
                    {
                        // Cancelling restores the previous text, and BeginEdit reopens the editor
                        // so the user has to supply an acceptable name.
                        e.CancelEdit = true;
                        ShowMsg("不可包含非法字符：'@','.', ',', '!'");
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    e.CancelEdit = true;
                    ShowMsg("节点不可为空！");
                    e.Node.BeginEdit();
                }
            }

        }


        /// <summary>
        /// Appends a Treeds row with the node's code and current text, writes the whole set to the
        /// user file, then commits the row.
        /// </summary>
        private void InsertNodeToTable(TreeNode tn1)
        {
            DataRow dr = Treeds.Tables[0].NewRow();

            dr["TREE001"] = tn1.Tag;
            dr["TREE002"] = tn1.Text;

            Treeds.Tables[0].Rows.Add(dr);

            SaveDataToXml(Treeds.Tables[0]);

            Treeds.Tables[0].AcceptChanges();
        }

        /// <summary>
        /// Finds the Treeds row whose TREE001 equals the node's code and stores the new name; when
        /// no row carries that code, the new label remains only in the tree.
        /// </summary>
        private void UpdateNodeToTable(NodeLabelEditEventArgs e)
        {
            if (Treeds.Tables[0].Rows.Count > 0)
            {
                if (Treeds.Tables[0].Select(string.Format("TREE001='{0}'", e.Node.Tag)).Length > 0)
                {
                    DataRow[] dr = Treeds.Tables[0].Select(string.Format("TREE001='{0}'", e.Node.Tag));

                    // Only the first match is updated.
                    dr[0]["TREE002"] = e.Label;

                    SaveDataToXml(Treeds.Tables[0]);

                    Treeds.Tables[0].AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Writes the DataSet that owns the table, not just the table, to h_trees.XML in the
        /// user-data folder, and returns true whatever happens.
        /// </summary>
        private bool SaveDataToXml(DataTable ATable)
        {

            ServiceProvider.GetSysDataService().SaveXmlData(ATable.DataSet, GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "h_trees"));
            return true;
            
        }

        /// <summary>
        /// Decides before a click can start an edit whether the node under the mouse may be
        /// renamed; a click on empty space leaves the setting as it was.
        /// </summary>
        private void tvGroup_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode tn = tvGroup.GetNodeAt(e.X, e.Y);
            if (tn == null)
                return;
            

            // The group root carries code "00", so it alone is kept from being renamed.
            if (DataLib.ObjectToString(tn.Tag) == "00")
                tvGroup.LabelEdit = false;
            else
                tvGroup.LabelEdit = true;
        }



    }
}
