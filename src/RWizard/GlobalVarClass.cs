namespace RWizard
{
    /// <summary>
    /// Values shared by the whole program.
    /// </summary>
    public static class GlobalVarClass
    {
        public static RWizardMainForm MainForm = null;

        public static void SetMainForm(RWizardMainForm MainForm)
        {
            GlobalVarClass.MainForm = MainForm;
        }
    }
}
