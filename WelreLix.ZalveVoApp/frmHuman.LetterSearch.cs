/*
 * Fills listView1 with rows from the H_INFOS table of MasterXmlDataSet in one of two ways. One is
 * a search for INFO001 values that contain the text in toolSelectTxt. The other is one click
 * handler per letter from A to U, each keeping the rows whose INFO001 begins with that letter.
 * Every handler clears listView1 first and then builds one ListViewItem per kept row, with the
 * same seven sub-items and an icon index taken from INFO024, so the list only ever shows the
 * latest search. The text search runs the typed value through EscapeLikeValue before putting it
 * into a DataTable.Select filter string, while the letter handlers read every row and test its
 * first INFO001 character in C#. Nothing is kept between calls, so each click reads the table
 * again.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WelreLix.BaseForm;
using WinMarket;

namespace WelreLix.ZalveVoApp
{
    public partial class frmHuman : frmBaseM
    {
        /// <summary>
        /// Rewrites value so it can sit inside a quoted LIKE literal of a DataTable.Select filter
        /// and be matched character for character. The wildcards * and % and the bracket characters
        /// are each wrapped in brackets, and a single quote is doubled so it does not end the
        /// literal. Example: "50%'s" becomes "50[%]''s". A null value is treated as empty and
        /// yields "", and every other character is copied unchanged.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // The output is never shorter than the input, because each escaped character grows to
            // two or three characters.
            StringBuilder sb = new StringBuilder();
            foreach (char c in value ?? "")
            {
                // Brackets need escaping too, since a bare [ in the pattern would be read as the
                // start of a bracket group rather than as a character.
                if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Text search handler: lists every row whose INFO001 contains the text of toolSelectTxt as
        /// a literal substring. Example: typing "li" builds the filter INFO001 like '%li%', and
        /// typing "a*" builds INFO001 like '%a[*]%', so the star is matched as a character rather
        /// than as a wildcard. Other columns are not searched, and the list is rebuilt from scratch
        /// on every call.
        /// </summary>
        private void selectHumantool(object sender, EventArgs e)
        {
            // Clearing first makes the list hold only the rows of this search; the count check
            // just skips the call when the list is already empty.
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            // Tables["H_INFOS"] returns null when the data set has no table of that name, and
            // Select would then throw a NullReferenceException. The escaped text sits between two
            // % wildcards, which turns the match into a "contains" test.
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select(string.Format("INFO001 like '%{0}%'", EscapeLikeValue(toolSelectTxt.Text)));
            foreach (DataRow h_ba in h_bas)
            {
                int imageIndex;
                // Icon choice: the index is 1 or 2 when INFO024 equals exactly one of the two
                // literal values, and 0 for anything else, including an empty or DBNull cell,
                // whose ToString gives "". The number indexes the image list attached to
                // listView1.
                if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                // The empty text given to the constructor is only a placeholder; the sub-item
                // lines below overwrite it with the name.
                ListViewItem ln = new ListViewItem("", imageIndex);
                ln.SubItems.Clear();
                // The item ends up with seven sub-items: INFO001 in the first two, then INFO009,
                // INFO010, INFO004, INFO013 and INFO800. Sub-item positions line up with
                // listView1's columns, so inserting or reordering an Add shifts every later
                // column.
                ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                ln.SubItems.Add(h_ba["INFO001"].ToString());
                ln.SubItems.Add(h_ba["INFO009"].ToString());
                ln.SubItems.Add(h_ba["INFO010"].ToString());
                ln.SubItems.Add(h_ba["INFO004"].ToString());
                ln.SubItems.Add(h_ba["INFO013"].ToString());
                ln.SubItems.Add(h_ba["INFO800"].ToString());
                // Items are added one at a time in the order Select returned the rows; nothing in
                // this method sorts them.
                listView1.Items.Add(ln);
            }
        }

        /// <summary>
        /// Letter-A handler, the first of the letter handlers from A to U; each has the same steps
        /// and differs only in the two target strings. Every row is read and kept when its first
        /// INFO001 character either gives "A" through Classfun.ChineseCap or is a lowercase a.
        /// Example: with rows named "anna" and "" (empty), "anna" passes through the direct check,
        /// and the empty name passes through neither check.
        /// </summary>
        private void toolStripButtonA_Click(object sender, EventArgs e)
        {
            // Clearing before the loop means a click that matches no row leaves the list empty
            // instead of showing the previous result.
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            // Select() with no filter returns the rows without any condition, so the letter test
            // runs in C# rather than in a filter expression.
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                // A new Classfun is built for each row, and this code keeps no state in it from
                // one row to the next.
                Classfun sfx = new Classfun();
                // String == is ordinal and case-sensitive. A row passes when ChineseCap of the
                // first character returns "A", or when that character is a lowercase a. An empty
                // INFO001, which is also what DBNull gives, is padded to one space, which matches
                // no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "A" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "a")
                {
                    int imageIndex;
                    // Same icon rule as the text search: index 1 or 2 for the two exact INFO024
                    // values and 0 otherwise.
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    // Column 0 and the next sub-item both take INFO001, matching the layout used
                    // by the text search so all handlers fill the same columns.
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-B handler, with "B" and "b" as targets. PadRight(1) gives every name a length of
        /// at least one, so Substring(0, 1) cannot throw an ArgumentOutOfRangeException on an empty
        /// cell. Each click replaces whatever list an earlier search or letter click produced.
        /// </summary>
        private void toolStripButtonB_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            // The whole table is read again on every click, so rows added to H_INFOS since the
            // last click are included straight away.
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "B" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "b")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-C handler. The direct check compares only with "c", so a row that starts with an
        /// uppercase C is listed only if ChineseCap returns "C" for that character.
        /// </summary>
        private void toolStripButtonC_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; the comparison is case-sensitive on
                // both sides.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "C" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "c")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-D handler. Substring(0, 1) takes one UTF-16 code unit, so a first character
        /// outside the Basic Multilingual Plane reaches ChineseCap as a lone surrogate rather than
        /// as a whole character.
        /// </summary>
        private void toolStripButtonD_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "D" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "d")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-E handler. An empty H_INFOS table or a table with no matching row leaves
        /// listView1 empty, because the list was already cleared before the loop.
        /// </summary>
        private void toolStripButtonE_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "E" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "e")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-F handler. The || operator evaluates its left side first, so ChineseCap runs for
        /// every row, even one that the lowercase check would also accept. The cell is turned into
        /// a string once on each side of the test.
        /// </summary>
        private void toolStripButtonF_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "F" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "f")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-G handler. Whitespace is not trimmed, so a name that starts with a space is
        /// judged by that space and not by the letter after it.
        /// </summary>
        private void toolStripButtonG_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "G" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "g")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-H handler. Each row is tested exactly once, so a row appears at most once in the
        /// list per click.
        /// </summary>
        private void toolStripButtonH_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "H" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "h")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-I handler. Rows are shown in the order of the array returned by Select(); this
        /// method applies no ordering of its own.
        /// </summary>
        private void toolStripButtonI_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "I" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "i")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-J handler. Only the first character of INFO001 decides whether a row is kept; the
        /// other displayed columns and INFO024 affect only what is shown.
        /// </summary>
        private void toolStripButtonJ_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "J" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "j")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-K handler. If ChineseCap or a cell read throws partway through the loop, the
        /// exception leaves the method and the rows already added stay in listView1, because the
        /// list is filled row by row after being cleared.
        /// </summary>
        private void toolStripButtonK_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "K" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "k")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-L handler. The DataRow indexer throws an ArgumentException when H_INFOS lacks one
        /// of the named columns, such as INFO024 or INFO800, so all eight columns read here must
        /// exist in the table.
        /// </summary>
        private void toolStripButtonL_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "L" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "l")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-M handler. Both target strings are one character long, so ChineseCap must return
        /// exactly "M", with no extra characters or padding, for a row to pass on that side.
        /// </summary>
        private void toolStripButtonM_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "M" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "m")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-N handler. DBNull cells in any displayed column show as empty text, because
        /// DBNull.ToString() returns an empty string.
        /// </summary>
        private void toolStripButtonN_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "N" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "n")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-O handler. The direct check is for the letter o, not the digit zero, so a name
        /// starting with 0 is listed only if ChineseCap returns "O" for it.
        /// </summary>
        private void toolStripButtonO_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "O" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "o")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-P handler. toolSelectTxt plays no part here: the letter handlers ignore any text
        /// typed into the search box and always start from the full table.
        /// </summary>
        private void toolStripButtonP_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "P" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "p")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-Q handler. With N rows in H_INFOS, one click creates N Classfun instances and
        /// makes N ChineseCap calls, however many rows end up matching.
        /// </summary>
        private void toolStripButtonQ_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "Q" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "q")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-R handler. The full INFO001 value is displayed; only the keep-or-skip test looks
        /// at its first character.
        /// </summary>
        private void toolStripButtonR_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "R" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "r")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-S handler. Items.Clear drops the ListViewItem objects from the previous result,
        /// and a new item is built for each matching row, so no item is reused between clicks.
        /// </summary>
        private void toolStripButtonS_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "S" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "s")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-T handler. INFO001 fills both the item text and the first sub-item column, so the
        /// name appears twice in each row of the list.
        /// </summary>
        private void toolStripButtonT_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space, which matches no letter.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "T" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "t")
                {
                    int imageIndex;
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }

        /// <summary>
        /// Letter-U handler. A row is kept when either check succeeds, but a lowercase "u" returned
        /// by ChineseCap does not count, because the first comparison is against uppercase "U"
        /// only.
        /// </summary>
        private void toolStripButtonU_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0)
            {
                listView1.Items.Clear();
            }
            DataRow[] h_bas = MasterXmlDataSet.Tables["H_INFOS"].Select();
            foreach (DataRow h_ba in h_bas)
            {
                Classfun sfx = new Classfun();
                // An empty INFO001 is padded to one space; both comparisons are ordinal.
                if (sfx.ChineseCap(h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1)) == "U" || h_ba["INFO001"].ToString().PadRight(1).Substring(0, 1) == "u")
                {
                    int imageIndex;
                    // As in every handler, the icon depends only on INFO024 and not on which
                    // letter check accepted the row.
                    if (h_ba["INFO024"].ToString() == "男") imageIndex = 1; else if (h_ba["INFO024"].ToString() == "女") imageIndex = 2; else imageIndex = 0;
                    ListViewItem ln = new ListViewItem("", imageIndex);
                    ln.SubItems.Clear();
                    ln.SubItems[0].Text = h_ba["INFO001"].ToString();
                    ln.SubItems.Add(h_ba["INFO001"].ToString());
                    ln.SubItems.Add(h_ba["INFO009"].ToString());
                    ln.SubItems.Add(h_ba["INFO010"].ToString());
                    ln.SubItems.Add(h_ba["INFO004"].ToString());
                    ln.SubItems.Add(h_ba["INFO013"].ToString());
                    ln.SubItems.Add(h_ba["INFO800"].ToString());
                    listView1.Items.Add(ln);
                }
            }
        }
    }
}
