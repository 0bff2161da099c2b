/*
 * Pairs an error code with a required flag, which defaults to true.
 */
namespace AbstractParser
{
    public class LastErrorInfo
    {
        public ErrorCode Code { get; }
        public bool IsRequired { get; }

        public LastErrorInfo(ErrorCode code, bool isRequired = true)
        {
            Code = code;
            IsRequired = isRequired;
        }
    }
}
