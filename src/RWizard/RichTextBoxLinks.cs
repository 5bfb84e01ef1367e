/*
 * Adds a rich text box that shows caller-chosen text as hyperlinks. AddLink inserts the text,
 * selects it, and has SetSelectionStyle send a character-format message that sets the link effect
 * on that selection.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RWizard
{
    public class RichTextBoxLinks : RichTextBox
    {
        private const uint CFM_LINK = 0x20;
        private const uint CFE_LINK = 0x20;
        private const int SCF_SELECTION = 0x1;
        private const int EM_SETCHARFORMAT = 0x444;

        public RichTextBoxLinks()
        {
            // Automatic URL detection is off, so only text inserted through AddLink gets link
            // formatting.
            DetectUrls = false;
        }

        /// <summary>
        /// Position may equal Text.Length, which appends at the end. For example, Position 5 and
        /// "home" inserts and links characters 5 to 8, then leaves the caret at 9 with nothing
        /// selected.
        /// </summary>
        public void AddLink(string LinkText, int Position)
        {
            if (Position < 0) throw new Exception("Position out of range in RichTextBoxLinks.InserLink.");
            if (Position > Text.Length) throw new Exception("Position out of range in RichTextBoxLinks.InserLink.");
            SelectionStart = Position;
            SelectedText = LinkText;
            Select(Position, LinkText.Length);
            SetSelectionStyle(CFM_LINK, CFE_LINK);
            Select(Position + LinkText.Length, 0);
        }

        /// <summary>
        /// The struct is copied into CoTaskMem because the message takes a pointer. SCF_SELECTION
        /// applies the format to the current selection only. The mask names the attribute to change
        /// and the effect turns it on. The memory is freed once SendMessage returns.
        /// </summary>
        private void SetSelectionStyle(uint mask, uint effect)
        {
            CHARFORMAT cf = new CHARFORMAT();
            cf.cbSize = (UInt32)Marshal.SizeOf(cf);
            cf.dwMask = mask;
            cf.dwEffects = effect;

            IntPtr wpar = new IntPtr(SCF_SELECTION);
            IntPtr lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(cf));
            Marshal.StructureToPtr(cf, lpar, false);

            User32.SendMessage(Handle, EM_SETCHARFORMAT, wpar, lpar);

            Marshal.FreeCoTaskMem(lpar);
        }
    }
}
