/*
 * Code table contract that exposes only a read-only CodeTableName string.
 */
namespace Meteo.Application.WarepCodeTables
{
    public interface ICodeTable
    {
        string CodeTableName { get; }
    }
}
