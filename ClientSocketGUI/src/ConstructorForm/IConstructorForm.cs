/*
 * Declares what a constructor form exposes: a caption, text to insert, and, separately, a group
 * id.
 */
using System.Windows.Forms;

namespace ClientSocketGUI.ConstructorForm
{
    public interface IConstructorForm
    {
        string Caption { get; }

        string TextToInsert { get; }
    }

    public interface IHaveGroupId
    {
        string GroupId { get; }
    }
}
