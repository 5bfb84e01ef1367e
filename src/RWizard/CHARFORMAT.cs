/*
 * Managed copy of the Win32 CHARFORMAT structure; sequential layout keeps the fields in native
 * order for marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace RWizard
{
    /// <summary>
    /// Win32 CHARFORMAT, sent with EM_SETCHARFORMAT by RichTextBoxLinks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct CHARFORMAT
    {
        /// <summary>
        /// Must be set to the marshalled size of this struct before the message is sent.
        /// </summary>
        public UInt32 cbSize;
        public UInt32 dwMask;
        public UInt32 dwEffects;
        public Int32 yHeight;
        public Int32 yOffset;
        public Int32 crTextColor;
        public byte bCharSet;
        public byte bPitchAndFamily;
        /// <summary>
        /// Marshalled as a fixed 32-character inline buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szFaceName;
    }
}
