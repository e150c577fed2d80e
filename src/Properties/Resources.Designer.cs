namespace MultiLauncher.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("MultiLauncher.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string HighSelection
        {
            get
            {
                return ResourceManager.GetString("HighSelection", resourceCulture);
            }
        }

        internal static string LowSelection
        {
            get
            {
                return ResourceManager.GetString("LowSelection", resourceCulture);
            }
        }

        internal static string MediumSelection
        {
            get
            {
                return ResourceManager.GetString("MediumSelection", resourceCulture);
            }
        }

        internal static string Wide
        {
            get
            {
                return ResourceManager.GetString("Wide", resourceCulture);
            }
        }
    }
}
