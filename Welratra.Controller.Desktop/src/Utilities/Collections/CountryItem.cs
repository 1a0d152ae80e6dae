namespace Welratra.Controller.Desktop.Utilities.Collections
{
    /// <summary>
    /// A country the user can choose: its code (as the wizard takes it) and its name.
    /// </summary>
    public class CountryItem
    {
        public CountryItem(string code, string name)
        {
            Code = code;
            Name = name;
        }

        public string Code { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
