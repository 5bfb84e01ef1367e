/*
 * Two small data holders. ScriptLine records one script entry: its type, text, optional else-text,
 * and a start line with an optional end line for spans. It renders itself as a numbered, typed
 * label. DataInfo pairs a variable name with an R data type and a control; it starts with an empty
 * name, Unknown type and no control.
 */
using System;
using System.Windows.Forms;
using RDotNet;

namespace RWizard
{
    public class ScriptLine
    {
        public ScriptLineType Type;
        public String LineText;
        public String LineTextElse;
        public Int32 LineNumber;
        /// <summary>
        /// A value of -1 marks a single-line entry. Only the range constructor sets any other
        /// value.
        /// </summary>
        public Int32 LineNumberEnd = -1;

        public ScriptLine()
        {

        }

        public ScriptLine(int LineNumber, string LineText, ScriptLineType Type)
        {
            this.LineNumber = LineNumber;
            this.LineText = LineText;
            this.Type = Type;
        }

        public ScriptLine(int LineNumber, string LineText, string LineTextElse, ScriptLineType Type)
        {
            this.LineNumber = LineNumber;
            // This constructor is the only one that sets LineTextElse, and ToString never includes
            // it.
            this.LineTextElse = LineTextElse;
            this.LineText = LineText;
            this.Type = Type;
        }

        public ScriptLine(int LineNumber, Int32 LineNumberEnd, string LineText, ScriptLineType Type)
        {
            this.LineNumber = LineNumber;
            this.LineNumberEnd = LineNumberEnd;
            this.LineText = LineText;
            this.Type = Type;
        }

        public override string ToString()
        {
            // For example, LineNumber 5 with LineNumberEnd 9 produces "5-9 [Type] : text", while
            // an end of -1 produces "5 [Type] : text".
            if (LineNumberEnd == -1)
            {
                return LineNumber.ToString() + " [" + Type.ToString() + "] : " + LineText;
            }
            else
            {
                return LineNumber.ToString() + "-" + LineNumberEnd.ToString() + " [" + Type.ToString() + "] : " + LineText;
            }
        }

    }

    public class DataInfo
    {
        public string VarName = "";
        public RDataTypes DataType = RDataTypes.Unknown;
        public Control Control = null;

        public DataInfo()
        {
        }
    }
}
