/*
 * Holds the parsed header fields as read-only strings that the constructor sets once, so a header
 * cannot change after it is built; the rules read it through the result's HeaderModel.
 */
namespace WindShiftWarnings.Entities
{
    public class HeaderModel
    {
        public string Type { get; }
        public string Number { get; }
        public string CenterCommunication { get; }
        public string DateCreation { get; }
        public string CorrectionMark { get; }

        public HeaderModel(string type, string number, string centerCommunication, string dateCreation, string correctionMark)
        {
            Type = type;
            Number = number;
            CenterCommunication = centerCommunication;
            DateCreation = dateCreation;
            CorrectionMark = correctionMark;
        }
    }
}
