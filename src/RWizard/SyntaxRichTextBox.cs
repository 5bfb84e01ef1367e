/*
 * Extends a rich text box with whole-text undo and redo, scroll bar access, and splitting of an
 * overlong line. Each text change pushes the full text onto UnDoStack while the shared
 * AddToUndoStack flag is set. UNDO and REDO move snapshots between the two stacks, restore one,
 * and select the first changed character. CheckLineSize rebuilds the text, cutting the first line
 * over 4000 characters at the points CutLine picks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RWizard
{
    public class SyntaxRichTextBox : RichTextBox
    {
        /// <summary>
        /// This is static, so one flag controls recording for every instance.
        /// </summary>
        public static bool AddToUndoStack = true;
        /// <summary>
        /// Holds full-text snapshots with the newest on top. The constructor seeds an empty string
        /// as the bottom entry.
        /// </summary>
        public Stack<string> UnDoStack = new Stack<string>();
        public Stack<string> ReDoStack = new Stack<string>();

        //get and set the text scrollbar position

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);
        [DllImport("user32.dll")]
        public static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);
        [DllImport("User32.Dll")]
        private static extern bool PostMessageA(IntPtr hWnd, uint msg, int wParam, int lParam);

        private const int SB_HORZ = 0x0;
        private const int SB_VERT = 0x1;

        public int HorizontalPosition
        {
            get { return GetScrollPos(this.Handle, SB_HORZ); }
            set { SetScrollPos(this.Handle, SB_HORZ, value, true); }
        }

        public int VerticalPosition
        {
            get
            {
                return GetScrollPos(this.Handle, SB_VERT);
            }
            set 
            {
                SetScrollPos(this.Handle, SB_VERT, value, true);
                // SetScrollPos alone moves the thumb. The posted message puts value in the high 16
                // bits above a low word of 4, so value 3 gives 196612. The control handles it
                // after the setter returns.
                PostMessageA(this.Handle, 0x115, 4 + 0x10000 * value, 0);
               
            }
        }

        public SyntaxRichTextBox()
        {
            WordWrap = false;
            UnDoStack.Push("");
        }

        /// <summary>
        /// Assigning Text in UNDO, REDO or CheckLineSize also lands here, so those changes are
        /// recorded too.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if(AddToUndoStack)
                 UnDoStack.Push(this.Text);
        }


        /// <summary>
        /// Returns the first index where the texts differ, or Text2's length when Text1 is longer.
        /// It returns -1 when Text1 is equal to or a prefix of Text2. For example, "abc" against
        /// "abd" gives 2, against "ab" gives 2, and against "abcd" gives -1.
        /// </summary>
        private int CompareTexts(string Text1, string Text2)
        {
            for(int n = 0; n < Text1.Length; n++)
            {
                if (n == Text2.Length) return n;
                if (Text1[n] != Text2[n]) return n;
            }
            return -1;
        }  

        public void UNDO()
        {
            if (UnDoStack.Count == 0) return;

            int Position = this.SelectionStart;
            int vert = VerticalPosition;

            string NowAtText = UnDoStack.Pop();
            string GoBackToText = "";
            ReDoStack.Push(NowAtText);

            // Skips snapshots equal to the current text. If none is older, it returns with the
            // current text already moved to ReDoStack and the display unchanged.
            do
            {
                if (UnDoStack.Count == 0) return;
                GoBackToText = UnDoStack.Pop();
            }   while (GoBackToText == NowAtText);

            // This triggers OnTextChanged, which pushes GoBackToText back when recording is on, so
            // the undo top again matches the display.
            this.Text = GoBackToText;
            int DifPos = CompareTexts(NowAtText, GoBackToText);          
            if (DifPos != -1)
            {
                this.SelectionStart = DifPos;
                this.SelectionLength = 1;
            }
        }

        public void REDO()
        {
            if (ReDoStack.Count == 0) return;

            int Position = this.SelectionStart;    
            int vert = VerticalPosition;

            // Setting Text records NowAtText on UnDoStack through OnTextChanged while recording is
            // on.
            string NowAtText = ReDoStack.Pop();
            string GoBackToText = this.Text;
            this.Text = NowAtText;
            int DifPos = CompareTexts(GoBackToText, NowAtText);
            if (DifPos != -1)
            {
                this.SelectionStart = DifPos;
                this.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Only the first line longer than 4000 characters is split on each call.
        /// </summary>
        public void CheckLineSize()
        {
            int MaxLength = 0;
            bool Detected = false;
            int Index = -1;
            int MaxLengthIndex = 0;

            foreach (string Line in Lines)
            {
                Index++;
                if (Line.Length > 4000)
                {
                    if (Line.Length > MaxLength)
                    {
                        MaxLength = Line.Length;
                        MaxLengthIndex = Index;
                    }
                    Detected = true;
                    break;
                }
            }

            if (Detected)
            {
                System.Text.StringBuilder NewText = new System.Text.StringBuilder();

                // Lines is read from Text, which stays unchanged until the rebuilt text is
                // assigned at the end.
                for (int m = 0; m < MaxLengthIndex; m++)
                {
                    NewText.AppendLine(Lines[m]);
                }

                string Line = Lines[MaxLengthIndex];
                // Cuts pieces of at most 1000 characters until the rest fits or CutLine finds no
                // break point after the piece's leading one.
                while (Line.Length > 1000)
                {
                    int Pos = CutLine(Line);
                    // A position of 0 would yield an empty piece and leave Line unchanged, so the
                    // loop stops instead.
                    if (Pos <= 0)
                    {
                        break;
                    }
                    // The break character starts the next piece. A 5000-character line with its
                    // last qualifying space at 999 gives a 999-character piece and a
                    // 4001-character rest.
                    string Line1 = Line.Substring(0, Pos);
                    Line = Line.Substring(Pos);
                    NewText.AppendLine(Line1);
                }
                NewText.AppendLine(Line);



                for (int m = MaxLengthIndex + 1; m < Lines.Length; m++)
                {
                    NewText.AppendLine(Lines[m]);
                }
                Text = NewText.ToString();
                this.Refresh();
            }
        }


        /// <summary>
        /// Scans at most the first 1000 characters and returns the last space or comma outside
        /// double quotes, or -1 if there is none.
        /// </summary>
        private int CutLine(string Line)
        {
            bool InSomeWord = false;
            bool YetSlsh = false;
            int Pos = -1;
            int MaxLength = Line.Length;
            if (MaxLength > 1000) MaxLength = 1000;

            for (int m = 0; m < MaxLength; m++)
            {
                switch (Line[m])
                {
                    case '"':
                        // YetSlsh is never set, so each quote toggles the in-quotes state.
                        if (!YetSlsh)
                        {
                            InSomeWord = !InSomeWord;
                        }
                        break;
                    case ' ':
                        if (!InSomeWord)
                        {
                            // Later matches overwrite earlier ones, so the cut falls as late as
                            // possible.
                            Pos = m;
                        }
                        break;
                    case ',':
                        if (!InSomeWord)
                        {
                            Pos = m;
                        }
                        break;
                    default:
                        Char c = Line[m];
                        Console.WriteLine(c.ToString());
                        break;
                }
            }
            return Pos;
        }
    }
}
