/*
 * Stand-in for the helper library NHL_7's FrmPgd: the base form of the program's property grid
 * editor, holding the grid pgd, which fills it, and the confirm button btnConfirm below it. The
 * derived Nobu13.FrmPgd wires their events and fills the grid.
 */
using System.Windows.Forms;

namespace NHL_7.CSharp.WinForm
{
    public class FrmPgd : Form
    {
        protected PropertyGrid pgd;
        protected Button btnConfirm;

        public FrmPgd()
        {
            pgd = new PropertyGrid();
            pgd.Dock = DockStyle.Fill;
            btnConfirm = new Button();
            btnConfirm.Text = "确定";
            btnConfirm.Dock = DockStyle.Bottom;
            // The grid is added first, so it fills what the docked button leaves.
            Controls.Add(pgd);
            Controls.Add(btnConfirm);
        }
    }
}
