/*
 * Hosts one property grid for editing whichever kind of record the user picked in the owner form's
 * left list. Most overloads, picked by the argument's type, have that kind's manager prepare a
 * working copy, then set the title and the grid's object. Each grid edit goes through
 * BasicSetting.ModifyType to that manager's ChangeValue. The confirm button flags the kind in
 * MemoryEdited, applies the copy to the selected records, redraws the owner's list and closes.
 * ModifyType must name the same kind as the overload used, or edits reach the wrong manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NHL_7.VB;
using NHL_7.CSharp;
using NHL_7.CSharp.WinForm;

using Nobu13.Mode;
using Nobu13.BLL;
using Nobu13.BLL.Pgd;

namespace Nobu13
{
	/// <summary>
	/// pgd and btnConfirm are declared by the base form; this class only wires their events and
	/// fills the grid.
	/// </summary>
	public class FrmPgd : NHL_7.CSharp.WinForm.FrmPgd
	{
		//---------------------------------------------------------
		//*生成过程
		//当前窗体主要用于仿真 编辑器玩家属性界面
		//本窗体是为了实现之前在pgdPlayer类中所设定的编辑需求。
		//---------------------------------------------------------
		private FrmNobu13 f;

		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless something assigns it, so the check keeps disposal from
			// throwing.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// pgd
			// 
			this.pgd.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler( this.pgd_PropertyValueChanged );
			// 
			// btnConfirm
			// 
			this.btnConfirm.Click += new System.EventHandler( this.btnConfirm_Click );
			// 
			// FrmPgd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 634, 632 );
			this.Name = "FrmPgd";
			this.ResumeLayout( false );

		}

		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The Player argument only selects this overload; the title comes from
		/// StaticMode.Player_Mod once TransferBeforeEdit has run.
		/// </summary>
		public FrmPgd( FrmNobu13 fn, Player player )
		{
			//玩家属性调整窗体

			f = fn;

			// Runs before the grid is used so the PropertyValueChanged and Click handlers are
			// attached first.
			InitializeComponent();

			PlayerManager pm = new PlayerManager();
			pm.TransferBeforeEdit();

			this.Text = StaticMode.Player_Mod.FullName;
			this.pgd.SelectedObject = new PgdPlayer();
			// Opens with every category folded.
			this.pgd.CollapseAllGridItems();
		}

		/// <summary>
		/// Unlike the other overloads, no manager prepares a working copy here, and the title is
		/// fixed text.
		/// </summary>
		public FrmPgd( FrmNobu13 fn, General general )
		{
			f = fn;

			InitializeComponent();

			this.Text           = "全局信息";

			PgdGeneral pg       = new PgdGeneral();
			this.pgd.SelectedObject = pg;
		}


		public FrmPgd( FrmNobu13 fn, Nation nation )
		{
			

			f = fn;

			InitializeComponent();

			NationManager nm = new NationManager();
			nm.TransferBeforeEdit();

			this.Text = StaticMode.Nation_Mod.Name;
			this.pgd.SelectedObject = new PgdNation();
		}

		public FrmPgd( FrmNobu13 fn, ArmyGroup ag )
		{
			

			f = fn;

			InitializeComponent();

			ArmyGroupManager am = new ArmyGroupManager();
			am.TransferBeforeEdit();

			this.Text = "军团信息";
			this.pgd.SelectedObject = new PgdArmyGroup();
		}

		public FrmPgd( FrmNobu13 fn, BeachHead bh )
		{
			

			f = fn;

			InitializeComponent();

			BeachHeadManager bm = new BeachHeadManager();
			bm.TransferBeforeEdit();

			// BeachHead_Mod.Name is an object with its own Name; when it is null the title is
			// empty instead of throwing.
			this.Text = StaticMode.BeachHead_Mod.Name == null ? "" : StaticMode.BeachHead_Mod.Name.Name;
			this.pgd.SelectedObject = new PgdBeachHead();
		}

		public FrmPgd( FrmNobu13 fn, BeachHeadName bhn )
		{
			f = fn;

			InitializeComponent();

			BeachHeadManager bm = new BeachHeadManager();
			bm.TransferBeforeEdit();

			this.Text               = StaticMode.BeachHeadName_Mod.Name;
			this.pgd.SelectedObject = new PgdBeachHeadName();
		}

		public FrmPgd( FrmNobu13 fn, Building building )
		{
			f = fn;

			InitializeComponent();

			BuildingManager bm = new BuildingManager();
			bm.TransferBeforeEdit();

			this.Text               = StaticMode.Building_Mod.Name;
			this.pgd.SelectedObject = new PgdBuilding();
		}

		public FrmPgd( FrmNobu13 fn, Skill skill )
		{
			f = fn;

			InitializeComponent();

			// Must come before the next line: it clones the first selected skill into Skill_Mod,
			// whose Name becomes the title.
			new SkillManager().TransferBeforeEdit();

			this.Text               = StaticMode.Skill_Mod.Name;
			this.pgd.SelectedObject = new PgdSkill();
		}

		public FrmPgd( FrmNobu13 fn, Technique technique )
		{
			f = fn;

			InitializeComponent();

			new TechniqueManager().TransferBeforeEdit();

			this.Text               = StaticMode.Technique_Mod.Name;
			this.pgd.SelectedObject = new PgdTechnique();
		}

		public FrmPgd( FrmNobu13 fn, ArmsOfServices armsOfServices )
		{
			f = fn;

			InitializeComponent();

			new ArmsOfServicesManager().TransferBeforeEdit();

			this.Text               = StaticMode.ArmsOfServices_Mod.Name;
			this.pgd.SelectedObject = new PgdArmsOfServices( );
		}

		private void pgd_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
		{
			//每变一个值，都记录原来那个值和当前值
			if ( BasicSetting.ModifyType.ToLower() == "player" )       new PlayerManager().ChangeValue( e );
			// ModifyType is compared lower-cased, so its casing does not matter. The names differ,
			// so at most one manager gets the change. A kind without a branch here, such as
			// general, ignores grid edits.
			if ( BasicSetting.ModifyType.ToLower() == "nation" )       new NationManager().ChangeValue( e );
			if ( BasicSetting.ModifyType.ToLower() == "armygroup" )    new ArmyGroupManager().ChangeValue( e );
			if ( BasicSetting.ModifyType.ToLower() == "beachhead" )    new BeachHeadManager().ChangeValue( e );
			if ( BasicSetting.ModifyType.ToLower() == "building" )     new BuildingManager().ChangeValue( e );
			if ( BasicSetting.ModifyType.ToLower() == "skill" )        new SkillManager().ChangeValue( e );
			if ( BasicSetting.ModifyType.ToLower() == "technique" )    new TechniqueManager().ChangeValue( e );
			if ( BasicSetting.ModifyType.ToLower() == "armsofservices" )    new ArmsOfServicesManager().ChangeValue( e );
		}

		private void btnConfirm_Click( object sender, EventArgs e )
		{
			//接受修改
			if ( BasicSetting.ModifyType.ToLower() == "player" )
			{
				BasicSetting.MemoryEdited.Player = true;
				PlayerManager pm = new PlayerManager();

				// Copies the working copy onto every selected record before the redraw, so the
				// list shows the new values.
				pm.TransferAfterEdit();
				// Above 500 selected rows the whole list is rebuilt with the progress bar instead
				// of updating each selected row; 600 selected rows take Show, 20 take Refresh.
				if ( BasicSetting.UserowLeft.Length > 500 )
					pm.Show( f.lvwLeft, f.proBar );
				else
					pm.Refresh( f.lvwLeft, StaticMode.Player_B );
			}

			if ( BasicSetting.ModifyType.ToLower() == "general" )
			{
				BasicSetting.MemoryEdited.General = true;
				GeneralManager gm = new GeneralManager();

				// General has no transfer step; only its rows are redrawn.
				gm.Refresh( f.lvwLeft );
			}

			if ( BasicSetting.ModifyType.ToLower() == "nation" )
			{
				BasicSetting.MemoryEdited.Nation = true;
				NationManager nm = new NationManager();

				nm.TransferAfterEdit();
				nm.Refresh( f.lvwLeft, StaticMode.Nation_B );
			}

			if ( BasicSetting.ModifyType.ToLower() == "armygroup" )
			{
				BasicSetting.MemoryEdited.ArmyGroup = true;
				ArmyGroupManager am = new ArmyGroupManager();

				am.TransferAfterEdit();
				am.Refresh( f.lvwLeft, StaticMode.ArmyGroup_B );
			}

			if ( BasicSetting.ModifyType.ToLower() == "beachhead" )
			{
				BasicSetting.MemoryEdited.BeachHead = true;
				BeachHeadManager bm = new BeachHeadManager();

				bm.TransferAfterEdit();
				// BeachHead's Refresh takes no working copy, unlike the other kinds.
				bm.Refresh( f.lvwLeft );
			}

			if ( BasicSetting.ModifyType.ToLower() == "building" )
			{
				BasicSetting.MemoryEdited.Building = true;
				BuildingManager bm = new BuildingManager();

				bm.TransferAfterEdit();
				bm.Refresh( f.lvwLeft, StaticMode.Building_B );
			}

			if ( BasicSetting.ModifyType.ToLower() == "skill" )
			{
				BasicSetting.MemoryEdited.Skill = true;
				SkillManager sm = new SkillManager();

				sm.TransferAfterEdit();
				// Redraws only the selected rows from SkillList, which TransferAfterEdit has just
				// changed.
				sm.Refresh( f.lvwLeft, StaticMode.Skill_B );
			}

			if ( BasicSetting.ModifyType.ToLower() == "technique" )
			{
				BasicSetting.MemoryEdited.Technique = true;
				TechniqueManager tm = new TechniqueManager();

				tm.TransferAfterEdit();
				tm.Refresh( f.lvwLeft, StaticMode.Technique_B );
			}

			if ( BasicSetting.ModifyType.ToLower() == "armsofservices" )
			{
				BasicSetting.MemoryEdited.ArmsOfServices = true;
				ArmsOfServicesManager am = new ArmsOfServicesManager();

				am.TransferAfterEdit();
				am.Refresh( f.lvwLeft, StaticMode.ArmsOfServices_B );
			}

			// Closes whatever ModifyType is; an unmatched kind closes without applying anything.
			this.Close();
		}
	}
}
