/*
 * Three variants by declaration order; Default is 0, so an unset value reads as Default.
 */
namespace Meteo.Application
{
    public enum GametType
    {
        Default ,
        Cor ,
        Amd 
    }
}
