/*
 * Generic base for the code tables. Each subclass names itself as T, which lets CreateInstance
 * build that concrete table.
 */
namespace Meteo.Application.WarepCodeTables
{
    public abstract class CodeTable<T> : ICodeTable where T : CodeTable<T>, ICodeTable, new()
    {
        public abstract string GetValueByInt(int code);

        public abstract string GetValueByString(string code);

        public abstract string CodeTableName { get; }

        /// <summary>
        /// Returns a new T through its required parameterless constructor.
        /// </summary>
        public static T CreateInstance()
        {
            return new T();
        }
    }
}
