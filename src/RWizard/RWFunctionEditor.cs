using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RWizard
{
    /// <summary>
    /// The dialog that writes one R call. The arguments of the chosen variant are listed with
    /// name, value, default and description; OK raises CommandCreated with
    /// {preCommand, package, data, command}.
    /// </summary>
    public partial class RWFunctionEditor : Form
    {
        public RWizardEngine RWizard = null;
        /// <summary>
        /// Shows the rows of the data set below the arguments. Read when the form loads.
        /// </summary>
        public bool ShowData = false;
        public event EventHandler<string[]> CommandCreated;
        public new event EventHandler<string[]> HelpRequested;
        public event EventHandler<object> ManualUpdatRequest;

        public RFunctionMan Man;
        public RCommandReference CommandReference;
        public RWizardApplicationsFunction AppFunction;
        public RDataUserControl DataUC;
        /// <summary>
        /// Argument name -> value written in the call. Arguments without a value are left out.
        /// </summary>
        public Hashtable Values = new Hashtable();
        /// <summary>
        /// The variant whose arguments are listed.
        /// </summary>
        public RFunctionVariant Variant = null;
        /// <summary>
        /// The argument that takes the data set ("" when the variant has none).
        /// </summary>
        public string DataArgument = "";
        List<string> ReadOnlyArguments;
        List<string> RequiredArguments;
        List<string> DataArguments;
        List<string> PreCommands;
        List<string> HiddenArguments;
        string DataSet;
        bool ChooseData;
        bool IsNested;

        /// <summary>
        /// The lists given here are joined with the ones of AppFunction (null when the function
        /// does not come from an application).
        /// </summary>
        /// <param name="Man">Manual of the function</param>
        /// <param name="ReadOnlyArguments">Arguments whose value cannot be changed</param>
        /// <param name="ArgumentValues">Preset values, argument name -> value</param>
        /// <param name="VariantName">Name of the variant shown first ("": AppFunction's variant, else the first one)</param>
        /// <param name="CommandReference">Gives the manuals of the functions of FunctionArguments</param>
        /// <param name="RequiredArguments">Arguments that must have a value</param>
        /// <param name="AppFunction">The application function, or null</param>
        /// <param name="DataSet">Data set given to the data argument when it has no value ("": none)</param>
        /// <param name="ChooseData">The data argument is chosen from the data sets of R's workspace</param>
        /// <param name="DataArguments">Arguments that take the data set (else the argument named data)</param>
        /// <param name="PreCommands">Commands written before the call, each on its own line</param>
        /// <param name="HiddenArguments">Arguments not listed (their preset values are still written)</param>
        /// <param name="DataUC">The data pane</param>
        /// <param name="IsNested">The editor writes the value of another editor's argument: OK only
        /// closes it, and that editor reads GetCommand</param>
        public RWFunctionEditor(RFunctionMan Man, List<string> ReadOnlyArguments, Hashtable ArgumentValues, string VariantName, RCommandReference CommandReference, List<string> RequiredArguments, RWizardApplicationsFunction AppFunction, string DataSet, bool ChooseData, List<string> DataArguments, List<string> PreCommands, List<string> HiddenArguments, RDataUserControl DataUC, bool IsNested)
        {
            InitializeComponent();
            this.Man = Man;
            this.CommandReference = CommandReference;
            this.AppFunction = AppFunction;
            this.DataUC = DataUC;
            this.DataSet = DataSet;
            this.ChooseData = ChooseData;
            this.IsNested = IsNested;
            this.ReadOnlyArguments = new List<string>(ReadOnlyArguments);
            this.RequiredArguments = new List<string>(RequiredArguments);
            this.DataArguments = new List<string>(DataArguments);
            this.PreCommands = new List<string>(PreCommands);
            this.HiddenArguments = HiddenArguments;
            foreach (DictionaryEntry Entry in ArgumentValues) Values[Entry.Key] = Entry.Value;
            if (AppFunction != null)
            {
                this.ReadOnlyArguments.AddRange(AppFunction.ReadOnlyArguments);
                this.RequiredArguments.AddRange(AppFunction.RequiredArguments);
                this.DataArguments.AddRange(AppFunction.DataArguments);
                this.PreCommands.AddRange(AppFunction.PreCommands);
                foreach (KeyValuePair<string, string> Argument in AppFunction.ArgumentsToSet) Values[Argument.Key] = Argument.Value;
                if (VariantName == "") VariantName = AppFunction.Variant;
                // Without a variant, the first one that calls the function itself: a manual page
                // may describe several functions.
                RFunctionVariant Own = Man.Variants.Find(V => RFunctionMan.ExtractFuncionVariantName(V.Name) == AppFunction.Name);
                if (VariantName == "" && Own != null) VariantName = Own.Name;
            }
            int Index = 0;
            foreach (RFunctionVariant V in Man.Variants)
            {
                if (V.Name == VariantName) Index = comboBoxVariants.Items.Count;
                comboBoxVariants.Items.Add(V.Name);
            }
            // Raises comboBoxVariants_SelectedIndexChanged, which lists the arguments.
            if (Man.Variants.Count > 0) comboBoxVariants.SelectedIndex = Index;
        }

        public string GetValue(string Name)
        {
            object Value = Values[Name];
            if (Value == null) return ""; else return Value.ToString();
        }

        /// <summary>
        /// Sets the value of the argument, in its row when it is listed (the grid's
        /// CellValueChanged keeps Values).
        /// </summary>
        public void SetValue(string Name, string Value)
        {
            foreach (DataGridViewRow Row in dataGridViewArguments.Rows)
            {
                if ((string)Row.Cells[0].Value == Name)
                {
                    Row.Cells[1].Value = Value;
                    return;
                }
            }
            Values[Name] = Value;
            if (Name == DataArgument) DataChanged();
        }

        /// <summary>
        /// Lists the arguments of the chosen variant (regular and included) with their values,
        /// defaults and descriptions in the current manual extension's language when it has one.
        /// </summary>
        public void ShowArguments()
        {
            Variant = Man.Variants[comboBoxVariants.SelectedIndex];
            List<RFunctionArg> Arguments = Variant.GetRegularAndIncludedArguments();
            DataArgument = "";
            foreach (RFunctionArg Arg in Arguments)
            {
                if (DataArgument == "" && DataArguments.Contains(Arg.Name)) DataArgument = Arg.Name;
            }
            if (DataArgument == "" && Arguments.Exists(Arg => Arg.Name == "data")) DataArgument = "data";
            if (DataArgument != "" && DataSet != "" && GetValue(DataArgument) == "") Values[DataArgument] = DataSet;

            dataGridViewArguments.Rows.Clear();
            foreach (RFunctionArg Arg in Arguments)
            {
                if (HiddenArguments.Contains(Arg.Name)) continue;
                // Only the current manual extension's descriptions are applied to the manuals, so a
                // language other than "_default" is that extension's.
                string Description = Arg.Description;
                foreach (string Language in Arg.GetLanguages())
                {
                    if (Language != "_default") { Description = Arg.GetDescription(Language); break; }
                }
                DataGridViewRow Row = dataGridViewArguments.Rows[dataGridViewArguments.Rows.Add(Arg.Name, GetValue(Arg.Name), Arg.DefaultValue, Description)];
                Row.Cells[1].ReadOnly = ReadOnlyArguments.Contains(Arg.Name);
                if (RequiredArguments.Contains(Arg.Name)) Row.Cells[0].Style.ForeColor = Color.Red;
            }
            comboBoxData.Visible = ChooseData && DataArgument != "";
            comboBoxData.Enabled = !ReadOnlyArguments.Contains(DataArgument);
            DataChanged();
        }

        private void comboBoxVariants_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowArguments();
            // The variant chosen in the constructor gets its data sets when the form loads.
            if (RWizard != null) FillDataSets();
        }

        private void dataGridViewArguments_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1) return;
            DataGridViewRow Row = dataGridViewArguments.Rows[e.RowIndex];
            string Name = (string)Row.Cells[0].Value;
            Values[Name] = Row.Cells[1].Value == null ? "" : Row.Cells[1].Value.ToString();
            if (Name == DataArgument) DataChanged();
        }

        private void RWFunctionEditor_Load(object sender, EventArgs e)
        {
            dataGridViewData.Visible = ShowData;
            FillDataSets();
            DataChanged();
        }

        /// <summary>
        /// Lists the data frames of R's global environment in comboBoxData.
        /// </summary>
        public void FillDataSets()
        {
            if (!ChooseData || DataArgument == "") return;
            comboBoxData.Items.Clear();
            foreach (string Name in RWizard.EvaluateIntern("Filter(function(n) is.data.frame(get(n, envir = globalenv())), ls(globalenv()))"))
            {
                comboBoxData.Items.Add(Name);
            }
            comboBoxData.SelectedIndex = comboBoxData.Items.IndexOf(GetValue(DataArgument));
        }

        private void comboBoxData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxData.SelectedIndex != -1 && comboBoxData.SelectedItem.ToString() != GetValue(DataArgument))
            {
                SetValue(DataArgument, comboBoxData.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Shows the condition of a subset(data, condition) value and, with ShowData, the rows.
        /// </summary>
        void DataChanged()
        {
            string Data = GetValue(DataArgument);
            labelFilter.Text = Data.Contains("subset(") ? new FilterInfo(0, Data).FilterText : "";
            ShowDataRows();
        }

        /// <summary>
        /// Fills dataGridViewData with the first ProgramProperties.DataLimitRows rows of the data
        /// argument's value, read from R as a character matrix (column by column).
        /// </summary>
        public void ShowDataRows()
        {
            dataGridViewData.Columns.Clear();
            string Data = GetValue(DataArgument);
            if (!ShowData || Data == "") return;
            List<string> Names = RWizard.EvaluateIntern("names(" + Data + ")");
            List<string> Cells = RWizard.EvaluateIntern("as.matrix(format(head(" + Data + ", " + ProgramProperties.DataLimitRows + ")))");
            foreach (string Name in Names) dataGridViewData.Columns.Add(Name, Name);
            int Rows = Names.Count == 0 ? 0 : Cells.Count / Names.Count;
            for (int r = 0; r < Rows; r++)
            {
                object[] Row = new object[Names.Count];
                for (int c = 0; c < Names.Count; c++) Row[c] = Cells[c * Rows + r];
                dataGridViewData.Rows.Add(Row);
            }
        }

        public RWizardApplicationGenericArgument GetAppArgument(string Name)
        {
            if (AppFunction == null) return null;
            return AppFunction.Arguments.Find(Arg => Arg.Name == Name);
        }

        /// <summary>
        /// Builds the dialog of the argument's viewer: SelectValueDialog on the possible values
        /// (ValueSet) or on the data set's columns (DataColumnsViewer), SelectVariableDialog on the
        /// columns and their distinct values (DataValuesViewer), ColorDialog or FontDialog. An
        /// argument without one of these viewers that has a value set in the manual (its manual
        /// extension) gets SelectValueDialog on those values, written as they are. Null for
        /// arguments typed as text.
        /// </summary>
        public object CreateViewerDialog(string Name)
        {
            RWizardApplicationGenericArgument Arg = GetAppArgument(Name);
            if (Arg != null) switch (Arg.Viewer)
            {
                case "ValueSet":
                    return CreateValueDialog(Arg, Arg.PosibleValues == null ? new ArrayList() : Arg.PosibleValues.Values, true);
                case "DataColumns":
                case "DataColumsViewer":
                case "DataColumnsViewer":
                case "DataValuesViewer":
                    // SecondValueField names the argument whose value is the data set.
                    string Data = GetValue(string.IsNullOrEmpty(Arg.SecondValueField) ? DataArgument : Arg.SecondValueField);
                    if (Data == "")
                    {
                        MessageBox.Show("Choose the data set first.");
                        return null;
                    }
                    ArrayList Columns = new ArrayList(RWizard.EvaluateIntern("names(" + Data + ")"));
                    if (Arg.Viewer != "DataValuesViewer") return CreateValueDialog(Arg, Columns, false);
                    List<HashSet<string>> ColumnValues = new List<HashSet<string>>();
                    foreach (string Column in Columns)
                    {
                        ColumnValues.Add(new HashSet<string>(RWizard.EvaluateIntern("unique(as.character((" + Data + ")[[\"" + Column + "\"]]))")));
                    }
                    return new SelectVariableDialog(Columns, ColumnValues, new List<string>(), Arg.AllowMultiSelect, Arg.RemoveQutos);
                case "ColorPicker":
                    return new ColorDialog();
                case "FontPicker":
                    return new FontDialog();
            }
            if (Man.ValueSets.ContainsKey(Name)) return CreateValueDialog(new RWizardApplicationGenericArgument { RemoveQutos = true }, new ArrayList(Man.ValueSets[Name]), false);
            return null;
        }

        SelectValueDialog CreateValueDialog(RWizardApplicationGenericArgument Arg, ArrayList Items, bool AllowFormula)
        {
            SelectValueDialog Dialog = new SelectValueDialog(Arg.AllowMultiSelect, Arg.RemoveQutos, AllowFormula);
            ListBox List = Arg.AllowMultiSelect ? Dialog.checkedListBoxValues : Dialog.listBox1;
            List.Items.AddRange(Items.ToArray());
            return Dialog;
        }

        /// <summary>
        /// Turns the accepted viewer dialog into the argument's value: the dialog's values or
        /// selection, an R colour "#RRGGBB" or a font family name (both quoted unless RemoveQutos).
        /// </summary>
        public void SetValueFromDialog(string Name, object Dialog)
        {
            RWizardApplicationGenericArgument Arg = GetAppArgument(Name);
            string Value;
            if (Dialog is SelectValueDialog) Value = ((SelectValueDialog)Dialog).GetValues();
            else if (Dialog is SelectVariableDialog) Value = ((SelectVariableDialog)Dialog).GetSelection();
            else
            {
                if (Dialog is ColorDialog)
                {
                    Color C = ((ColorDialog)Dialog).Color;
                    Value = "#" + C.R.ToString("X2") + C.G.ToString("X2") + C.B.ToString("X2");
                }
                else Value = ((FontDialog)Dialog).Font.FontFamily.Name;
                if (!Arg.RemoveQutos) Value = "\"" + Value + "\"";
            }
            SetValue(Name, Value);
        }

        /// <summary>
        /// Builds the editor of the function that a FunctionArguments argument calls, from that
        /// function's manual.
        /// </summary>
        public RWFunctionEditor CreateNestedEditor(RWizardApplicationsFunctionFunctionArgument FnArg, RFunctionMan Manual)
        {
            RWFunctionEditor Editor = new RWFunctionEditor(Manual, new List<string>(), new Hashtable(), "", CommandReference, new List<string>(), FnArg.Function, "", false, new List<string>(), new List<string>(), new List<string>(), DataUC, true);
            Editor.Text = FnArg.Function.Name;
            Editor.RWizard = RWizard;
            Editor.HelpRequested += (s, Command) => HelpRequested?.Invoke(this, Command);
            return Editor;
        }

        private void buttonSelectValue_Click(object sender, EventArgs e)
        {
            if (dataGridViewArguments.CurrentRow == null || dataGridViewArguments.CurrentRow.Cells[1].ReadOnly) return;
            string Name = (string)dataGridViewArguments.CurrentRow.Cells[0].Value;
            RWizardApplicationsFunctionFunctionArgument FnArg = AppFunction == null ? null : AppFunction.FunctionArguments.Find(A => A.Name == Name);
            if (FnArg != null)
            {
                ArrayList Variants = new ArrayList();
                RFunctionMan Manual = CommandReference.SearchCommand2(FnArg.Function.Name, FnArg.Function.Variant, ref Variants);
                if (Manual == null)
                {
                    MessageBox.Show("Manual for " + FnArg.Function.Name + " not found");
                    return;
                }
                RWFunctionEditor Editor = CreateNestedEditor(FnArg, Manual);
                if (Editor.ShowDialog() == DialogResult.OK) SetValue(Name, Editor.GetCommand());
                return;
            }
            object Dialog = CreateViewerDialog(Name);
            if (Dialog == null) return;
            DialogResult Result = Dialog is CommonDialog ? ((CommonDialog)Dialog).ShowDialog() : ((Form)Dialog).ShowDialog();
            if (Result == DialogResult.OK) SetValueFromDialog(Name, Dialog);
        }

        string FunctionName()
        {
            if (AppFunction != null) return AppFunction.Name;
            return RFunctionMan.ExtractFuncionVariantName(Variant.Name);
        }

        /// <summary>
        /// Returns the first required argument of the variant left empty, "" when there is none.
        /// </summary>
        public string CheckRequired()
        {
            foreach (RFunctionArg Arg in Variant.GetRegularAndIncludedArguments())
            {
                if (RequiredArguments.Contains(Arg.Name) && GetValue(Arg.Name).Trim() == "") return Arg.Name;
            }
            return "";
        }

        /// <summary>
        /// "fn(arg = value, ...)" with the arguments that have a value, in the variant's order;
        /// the value of ... is written as it is.
        /// </summary>
        public string GetCommand()
        {
            List<string> Arguments = new List<string>();
            foreach (RFunctionArg Arg in Variant.GetRegularAndIncludedArguments())
            {
                string Value = GetValue(Arg.Name);
                if (Value.Trim() == "") continue;
                Arguments.Add(Arg.Name == "..." ? Value : Arg.Name + " = " + Value);
            }
            return FunctionName() + "(" + string.Join(", ", Arguments) + ")";
        }

        /// <summary>
        /// {preCommand (each PreCommand on its own line), package, data, command}.
        /// </summary>
        public string[] CreateCommand()
        {
            string PreCommand = "";
            foreach (string Line in PreCommands) PreCommand += Line + Environment.NewLine;
            return new string[] { PreCommand, Man.Package, GetValue(DataArgument), GetCommand() };
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            dataGridViewArguments.EndEdit();
            string Missing = CheckRequired();
            if (Missing != "")
            {
                MessageBox.Show("The argument " + Missing + " is required.");
                return;
            }
            if (!IsNested) CommandCreated?.Invoke(this, CreateCommand());
            DialogResult = DialogResult.OK;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpRequested?.Invoke(this, new string[] { Man.Package, FunctionName() });
        }
    }
}
