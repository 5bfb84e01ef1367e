using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The data pane: the data objects of R's global environment and the values of the selected
    /// data frame, matrix or vector.
    /// </summary>
    public partial class RDataUserControl : UserControl
    {
        public RWizardEngine Engine = null;
        public RScripts RScripts = null;
        public RWizardMainForm RWizardMain = null;
        /// <summary>
        /// The listed objects; Control is the grid for the kinds it can show.
        /// </summary>
        public List<DataInfo> DataList = new List<DataInfo>();

        private int SortColumn = -1;
        private SortOrder SortDirection = SortOrder.None;

        public RDataUserControl()
        {
            InitializeComponent();
        }

        public void SetFont(int Size)
        {
            this.Font = new Font(this.Font.FontFamily, Size);
        }

        /// <summary>
        /// Reloads the list of R's data objects; the script editor calls it after a run. The
        /// selected object stays selected and is shown again with its new values.
        /// </summary>
        public void UpdateDataList()
        {
            string selected = listViewData.SelectedItems.Count > 0 ? listViewData.SelectedItems[0].Text : null;
            listViewData.Items.Clear();
            dataGridViewData.Rows.Clear();
            dataGridViewData.Columns.Clear();
            DataList.Clear();
            // One line "kind name" per object, the kind being an RDataTypes name.
            List<string> lines = Engine.EvaluateIntern("vapply(ls(globalenv()), function(n) { x <- get(n, envir = globalenv()); "
                + "paste(if (is.data.frame(x)) 'DataFrame' else if (is.matrix(x)) 'Matrix' else if (is.factor(x)) 'Factor' "
                + "else if (is.function(x)) 'Function' else if (is.list(x)) 'List' else if (is.atomic(x)) 'Vector' else 'Unknown', n) }, '')");
            foreach (string line in lines)
            {
                int space = line.IndexOf(' ');
                DataInfo info = new DataInfo();
                info.VarName = line.Substring(space + 1);
                Enum.TryParse(line.Substring(0, space), out info.DataType);
                if (info.DataType == RDataTypes.DataFrame || info.DataType == RDataTypes.Matrix || info.DataType == RDataTypes.Vector)
                {
                    info.Control = dataGridViewData;
                }
                DataList.Add(info);
                ListViewItem item = new ListViewItem(new string[] { info.VarName, info.DataType.ToString() });
                item.Tag = info;
                listViewData.Items.Add(item);
                if (info.VarName == selected) item.Selected = true;
            }
        }

        /// <summary>
        /// Shows the values of a data frame, matrix or vector in the grid, cut to
        /// DataLimitRows x DataLimitColumns: R writes them to a .csv file, the row names first.
        /// </summary>
        public void ShowData(DataInfo Info)
        {
            dataGridViewData.Rows.Clear();
            dataGridViewData.Columns.Clear();
            SortColumn = -1;
            if (Info.Control != dataGridViewData) return;
            string csvFile = ProgramProperties.AppDataPath + "/RData.csv";
            if (File.Exists(csvFile)) File.Delete(csvFile);
            Engine.EvaluateIntern("local({ x <- as.data.frame(get(" + RWizardEngine.Quote(Info.VarName) + ", envir = globalenv()), nm = " + RWizardEngine.Quote(Info.VarName) + "); "
                + "write.csv(x[seq_len(min(nrow(x), " + ProgramProperties.DataLimitRows + ")), seq_len(min(ncol(x), " + ProgramProperties.DataLimitColumns + ")), drop = FALSE], "
                + RWizardEngine.Quote(csvFile) + ") })");
            if (!File.Exists(csvFile)) return;
            List<List<object>> table = ReadCsv(File.ReadAllText(csvFile, Encoding.UTF8));
            dataGridViewData.DefaultCellStyle.FormatProvider = new NumberFormatInfo { NumberDecimalSeparator = ProgramProperties.DecimalSeparator };
            foreach (object header in table[0])
            {
                int column = dataGridViewData.Columns.Add("", header.ToString());
                dataGridViewData.Columns[column].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            for (int row = 1; row < table.Count; row++)
            {
                dataGridViewData.Rows.Add(table[row].ToArray());
            }
        }

        /// <summary>
        /// Splits the text of a .csv file written by R's write.csv into rows of cells. Quoted
        /// fields (names, text and factor columns) stay strings; an unquoted field is a double
        /// when it reads as one (NA and TRUE stay strings). Every row ends with a line break.
        /// </summary>
        public static List<List<object>> ReadCsv(string Text)
        {
            List<List<object>> rows = new List<List<object>>();
            List<object> cells = new List<object>();
            StringBuilder field = new StringBuilder();
            bool quoted = false, inQuotes = false;
            for (int i = 0; i < Text.Length; i++)
            {
                char c = Text[i];
                if (inQuotes)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < Text.Length && Text[i + 1] == '"') field.Append(Text[++i]);
                    else inQuotes = false;
                }
                else if (c == '"')
                {
                    inQuotes = quoted = true;
                }
                else if (c == ',' || c == '\n')
                {
                    double number;
                    if (!quoted && double.TryParse(field.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) cells.Add(number);
                    else cells.Add(field.ToString());
                    field.Clear();
                    quoted = false;
                    if (c == '\n')
                    {
                        rows.Add(cells);
                        cells = new List<object>();
                    }
                }
                else if (c != '\r')
                {
                    field.Append(c);
                }
            }
            return rows;
        }

        private void listViewData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewData.SelectedItems.Count > 0) ShowData((DataInfo)listViewData.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Sorts the rows by the clicked column, ascending first and reversed on the next click.
        /// </summary>
        private void dataGridViewData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortDirection = (SortColumn == e.ColumnIndex && SortDirection == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            SortColumn = e.ColumnIndex;
            dataGridViewData.Sort(new RowComparer(e.ColumnIndex, SortDirection));
            dataGridViewData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortDirection;
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            UpdateDataList();
        }
    }
}
