/*
 * Contract for parsing an additional group and rendering it back to text, with no validation
 * member.
 */
namespace Meteo.Application.PhenomenAdditionalGroups 
{ 
    public interface IWarepAdditionalGroupParser
    {
        bool ParseSuccess {get; set; }
        string OriginalText {get; set; }
        void Parse(string text);
        string ConvertToText();
        
    }
}
