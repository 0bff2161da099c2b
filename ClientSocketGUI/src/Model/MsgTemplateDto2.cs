/*
 * Carries a template with its order, file and template names, an optional parent id and a category
 * flag.
 */
namespace ClientSocketGUI.Model
{
    public class MsgTemplateDto2
    {
        public MsgTemplate MsgTemplate { get; set; }
        public int Order { get; set; }
        public string FileName { get; set; }
        public string TemplateName { get; set; }
        public int? ParentId { get; set; }
        public int Id { get; set; }

        public bool IsCategory { get; set; }
    }
}
