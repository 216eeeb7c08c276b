/*
 * Edits the sixteen special flags of the selected skills as check boxes. It shows the first
 * selected skill's flags, captioned as the owner's list captions the Special columns; the confirm
 * button stores the checks in StaticMode.Skill_Mod, marks them in Skill_B, flags the skills as
 * edited, applies the flags to every selected skill, redraws the owner's list and closes.
 */
using System;
using System.Windows.Forms;

using Nobu13.Mode;
using Nobu13.BLL;

namespace Nobu13
{
	public class FrmCheck : Form
	{
		private FrmNobu13 f;
		private CheckBox[] chkSpecial;
		private FlowLayoutPanel pnlSpecial;
		private Button btnConfirm;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pnlSpecial = new FlowLayoutPanel();
			this.btnConfirm = new Button();
			this.SuspendLayout();
			// 
			// pnlSpecial
			// 
			this.pnlSpecial.Dock = DockStyle.Fill;
			// 
			// btnConfirm
			// 
			this.btnConfirm.Dock = DockStyle.Bottom;
			this.btnConfirm.Text = "确定";
			this.btnConfirm.Click += new System.EventHandler( this.btnConfirm_Click );
			// 
			// FrmCheck
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 440, 160 );
			this.Controls.Add( this.pnlSpecial );
			this.Controls.Add( this.btnConfirm );
			this.Name = "FrmCheck";
			this.ResumeLayout( false );
		}

		public FrmCheck( FrmNobu13 fn, Skill skill )
		{
			f = fn;

			InitializeComponent();

			// Clones the first selected skill into Skill_Mod, whose name becomes the title.
			new SkillManager().TransferBeforeEdit();

			this.Text = StaticMode.Skill_Mod.Name;
			chkSpecial = new CheckBox[StaticMode.Skill_Mod.Special.Length];
			for ( int i = 0; i < chkSpecial.Length; i++ )
			{
				chkSpecial[i] = new CheckBox();
				chkSpecial[i].Text = f.lvwLeft.Columns["Special" + i].Text;
				chkSpecial[i].Width = 100;
				chkSpecial[i].Checked = StaticMode.Skill_Mod.Special[i] != 0;
				this.pnlSpecial.Controls.Add( chkSpecial[i] );
			}
		}

		private void btnConfirm_Click( object sender, EventArgs e )
		{
			for ( int i = 0; i < chkSpecial.Length; i++ )
				StaticMode.Skill_Mod.Special[i] = chkSpecial[i].Checked ? 1 : 0;
			// A non-null Special in Skill_B marks the flags as edited for TransferAfterEdit.
			StaticMode.Skill_B.Special = new int[chkSpecial.Length];

			BasicSetting.MemoryEdited.Skill = true;
			SkillManager sm = new SkillManager();

			sm.TransferAfterEdit();
			sm.Refresh( f.lvwLeft, StaticMode.Skill_B );

			this.Close();
		}
	}
}
