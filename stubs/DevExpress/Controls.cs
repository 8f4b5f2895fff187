// Stand-in for DevExpress written for this project (DevExpress is not served by any registry).
// DevExpress.XtraEditors.Controls: the editor buttons the designers add.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }
}
