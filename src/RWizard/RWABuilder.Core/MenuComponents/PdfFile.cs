namespace RWABuilder.Core.MenuComponents
{
    /// <summary>
    /// A menu entry that opens a file of the PDF folder: &lt;PDF Name/&gt;.
    /// </summary>
    public class PdfFile : MenuComponent
    {
        public string Name = "";
        public string FileName = "";
    }
}
