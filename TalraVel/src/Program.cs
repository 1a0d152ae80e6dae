/*
 * Runs Service under the Windows service control manager until stopped.
 */
using System.ServiceProcess;

namespace TalraVel
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new Service());
        }
    }
}
