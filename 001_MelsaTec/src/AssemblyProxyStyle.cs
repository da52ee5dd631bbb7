/*
 * Reads machine identifiers through WMI. Get returns one property from the first instance of a WMI
 * class that yields it. Try takes the drive prefix of the running assembly and walks each
 * instance, then its related partitions and their related objects. It returns a property of the
 * instance whose related object matches that prefix. NameEast compares a stored value with Try's
 * result when it loads a license file.
 */
#region Using

using System;
using System.Reflection;
using System.Management;

#endregion

namespace MelsaTec
{
    public static class AssemblyProxyStyle
    {
        /// <summary>
        /// Returns the named property of the first WMI instance whose value can be read and
        /// converted. A null property makes ToString throw, and the catch then skips that instance.
        /// If no instance succeeds, the BaseEncoderButton.Date default is returned.
        /// </summary>
        public static string Get()
        {
            string info = BaseEncoderButton.Date;
            ManagementClass mc = new ManagementClass(ButtonEnumeratorOriginal.Bottom);
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                try
                {
                    info = mo[MethodField.RequestWrong].ToString();
                    break;
                }
                catch (Exception) { }
            }
            return info;
        }

        /// <summary>
        /// Compares the first two characters of the assembly path, such as "C:" from
        /// "C:\Apps\tool.exe", with each related object's property, ignoring case. A UNC path
        /// yields "\\", which usually matches nothing and leaves the Comparisons.Flg default.
        /// </summary>
        public static string Try()
        {
            string loc = Assembly.GetExecutingAssembly().Location.Substring(0, 2);
            string result = Comparisons.Flg;
            var diskDriveCollection = new ManagementClass(ControlPower.Protection)
                                          .GetInstances();
            foreach (ManagementObject diskdrive in diskDriveCollection)
            {
                foreach (ManagementObject partition in diskdrive.GetRelated(CodeList.Property))
                {
                    foreach (ManagementBaseObject deviceID in partition.GetRelated(IntEdgeCodes.TimeName))
                    {
                        try
                        {
                            if (loc.ToUpper() == deviceID[ArgsPositionPseudo.Captureblt].ToString().ToUpper())
                            {
                                result = diskdrive[PermissionStyle.Toright].ToString();
                                // The break leaves only the innermost loop, so the partition and
                                // drive loops keep running and a later match would replace result.
                                break;
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            return result;
        }
    }
}
