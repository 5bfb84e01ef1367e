/*
 * Holds one entry of the selected list, a variable or a value by IsRoot, displayed by its name.
 */
namespace RWizard
{
    class VariableValueSelection
    {
        public string Name;
        public bool IsRoot=false;

        public VariableValueSelection(string Name, bool IsRoot)
        {
            this.Name = Name;
            this.IsRoot = IsRoot;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
