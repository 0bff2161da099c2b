/*
 * Declares an empty class with no fields, methods or behaviour.
 */
namespace Taf.Rules
{
    public class HeaderCommunicationCenterRules
    {
    }
}
