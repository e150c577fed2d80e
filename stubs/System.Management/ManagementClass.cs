// Stand-in for WMI (System.Management), a Windows service. Mono ships the assembly but does not
// implement it; this one answers that the machine has no WMI instances of any class.
namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string className)
        {
        }

        public object[] GetInstances()
        {
            return new object[0];
        }
    }
}
