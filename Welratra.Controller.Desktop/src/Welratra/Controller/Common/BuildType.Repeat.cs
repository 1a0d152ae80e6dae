/*
 * Build kinds in declared order, Alpha, Beta and Release, with values 0 to 2.
 */
namespace Welratra.Controller.Common
{
    public enum BuildType
    {
        Alpha,
        Beta,
        Release
    }
}
