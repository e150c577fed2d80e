/*
 * Pairs an internal setting name, the text stored in the configuration, with a localized label
 * shown in combo boxes. ToString returns the label, and equality works on both fields or on a bare
 * name.
 */
namespace MultiLauncher
{
    class ConfigSelectionOption
    {
        private string kapowName;
        private string localizedName;

        public ConfigSelectionOption(string newKapowName, string newLocalizedName)
        {
            kapowName = newKapowName;
            localizedName = newLocalizedName;
        }

        public string GetKapowName()
        {
            return kapowName;
        }

        public override string ToString()
        {
            return localizedName;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ConfigSelectionOption rhs = obj as ConfigSelectionOption;
            if (rhs != null)
            {
                return kapowName == rhs.kapowName && localizedName == rhs.localizedName;
            }


            //If it's a string
            string rhsName = obj as string;
            if (rhsName == null)
                return false;

            // A string argument is matched against the internal name only, so "cube" equals an
            // option built with "cube" whatever its label.
            return kapowName == rhsName;
        }

        public override int GetHashCode()
        {
            return kapowName.GetHashCode() ^ localizedName.GetHashCode();
        }

    }
}
