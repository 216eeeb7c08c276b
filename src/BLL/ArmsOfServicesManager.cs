/*
 * Keeps the game's 31 arms-of-services (troop type) records in StaticMode.ArmsOfServicesList and
 * moves them between process memory, the list view and the edit form. Read decodes each 132-byte
 * record at Address.ArmsOfServices + i * 132, and Write puts every record back at the same
 * offsets, so both must agree on the layout. An edit runs TransferBeforeEdit, ChangeValue per grid
 * change, then TransferAfterEdit: ArmsOfServices_Mod holds the edited values and ArmsOfServices_B
 * marks which fields changed, and only those reach each selected row. Show builds the columns
 * Refresh later finds by key.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using NHL_7.VB;

using Nobu13.Mode;

namespace Nobu13.BLL
{
	class ArmsOfServicesManager
	{
		public void Read( MemoryReadAndWrite memory )
		{
			// Sets Address.ArmsOfServices before any offset is computed. The lookup tables are
			// recreated on each call, so reading again does not hit keys already added.
			AddressManager.GetArmsOfServicesAddress();

			StaticMode.ArmsOfServicesList       = new List<ArmsOfServices>();
			StaticMode.ArmsOfServicesAddress_Id = new Dictionary<int, int>();
			StaticMode.ArmsOfServicesId_Address = new Dictionary<int, int>();

			// Offsets within a record: name 4..13, reading 14..31, mark 32..73, MachinePower 76,
			// Range 80, DirectAttack 84, IndirectAttack 88, Damage 92, Defence 96, Lianxie 100,
			// DefenceOfSkill 104, AttackFront 108, AttackBack 112, AttackInterval 116, three lp
			// ints 120..131, which fills the 132-byte stride.
			for ( int i = 0; i < Amount.ARMSOFSERVICES; i++ )
			{
				ArmsOfServices a = new ArmsOfServices();

				StaticMode.ArmsOfServicesAddress_Id.Add( Address.ArmsOfServices + i * 132, i );
				StaticMode.ArmsOfServicesId_Address.Add( i, Address.ArmsOfServices + i * 132 );

				a.Id = i;
				a.NameBytes = MemoryManager.ReadBytes( memory, Address.ArmsOfServices + i * 132 + 4, 10 );
				a.Name = MemoryManager.Decode( a.NameBytes );
				a.IdName = a.Id + "\t" + a.Name;
				a.PronounciationBytes = MemoryManager.ReadBytes( memory, Address.ArmsOfServices + i * 132 + 14, 18 );
				a.Pronounciation = MemoryManager.Decode( a.PronounciationBytes );
				a.MarkBytes = MemoryManager.ReadBytes( memory, Address.ArmsOfServices + i * 132 + 32, 42 );
				a.Mark = MemoryManager.Decode( a.MarkBytes );

				a.MachinePower   = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 76 );
				a.Range          = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 80 );
				a.DirectAttack   = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 84 );
				a.IndirectAttack = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 88 );
				a.Damage         = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 92 );
				a.Defence        = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 96 );
				a.Lianxie        = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 100 );
				a.DefenceOfSkill = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 104 );
				a.AttackFront    = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 108 );
				a.AttackBack     = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 112 );
				a.AttackInterval = MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + 116 );

				// Each key spells its field's offset in hex: 120 is 0x78, then 0x7c and 0x80. These
				// are read for ShowOthers and never written back.
				a.lp = new Dictionary<string, int>();
				for ( int offset = 120; offset <= 128; offset += 4 )
					a.lp.Add( "lp" + Convert.ToString( offset, 16 ), MemoryManager.ReadInt( memory, Address.ArmsOfServices + i * 132 + offset ) );

				StaticMode.ArmsOfServicesList.Add( a );
			}
		}

		public void Show( ListView lvw, ToolStripProgressBar proBar )
		{
			// Clear removes columns as well as items, so ShowTitle rebuilds the headers; rows are
			// added between BeginUpdate and EndUpdate so the list does not repaint per row.
			lvw.Clear();
			ShowTitle( lvw );

			lvw.BeginUpdate();

			for ( int i = 0; i < StaticMode.ArmsOfServicesList.Count; i++ )
				ShowContent( lvw, i, proBar );

			ControlManager.ChangeListViewWidth( lvw, proBar );
			lvw.EndUpdate();
		}

		private void ShowTitle( ListView lvw )
		{
			// Refresh looks columns up by these keys, not by caption.
			lvw.Columns.Add( "Id", "序号" );
			lvw.Columns.Add( "Name", "名称" );
			lvw.Columns.Add( "MachinePower", "机动力" );
			lvw.Columns.Add( "Range", "射程" );
			lvw.Columns.Add( "DirectAttack", "直接攻击" );
			lvw.Columns.Add( "IndirectAttack", "间接攻击" );
			lvw.Columns.Add( "Damage", "破坏" );
			lvw.Columns.Add( "Defence", "守备" );
			lvw.Columns.Add( "Lianxie", "连携" );
			lvw.Columns.Add( "DefenceOfSkill", "战法守备" );
			lvw.Columns.Add( "AttackFront", "攻击前" );
			lvw.Columns.Add( "AttackBack", "攻击后" );
			lvw.Columns.Add( "AttackInterval", "攻击间隔" );
			lvw.Columns.Add( "Mark", "说明" );
		}

		private void ShowContent( ListView lvw, int i, ToolStripProgressBar proBar )
		{
			ArmsOfServices a = StaticMode.ArmsOfServicesList[ i ];
			ListViewItem lvwItem = new ListViewItem( i.ToString() );

			// Cells follow ShowTitle's order.
			lvwItem.SubItems.AddRange(
				new string[] {
					a.Name,
					a.MachinePower.ToString(),
					a.Range.ToString(),
					a.DirectAttack.ToString(),
					a.IndirectAttack.ToString(),
					a.Damage.ToString(),
					a.Defence.ToString(),
					a.Lianxie.ToString(),
					a.DefenceOfSkill.ToString(),
					a.AttackFront.ToString(),
					a.AttackBack.ToString(),
					a.AttackInterval.ToString(),
					a.Mark,
					""
				} );
			lvw.Items.Add( lvwItem );

			ControlManager.ChangeProBar( proBar, i, StaticMode.ArmsOfServicesList.Count );
		}

		/// <summary>
		/// Shows the lp values in hex, one column per slot in offset order; lp must have been
		/// filled by Read.
		/// </summary>
		public void ShowOthers( ListView lvw )
		{
			ControlManager.ShowOthers( lvw, "名称", StaticMode.ArmsOfServicesList.Select( a => a.Name ).ToList(),
				StaticMode.ArmsOfServicesList.Select( r => r.lp ).ToList() );
		}

		public void TransferBeforeEdit()
		{
			// Only the first selected row is cloned into ArmsOfServices_Mod; ArmsOfServices_B
			// starts fresh to record which fields change.
			int index = BasicSetting.UserowLeft[ 0 ];
			StaticMode.ArmsOfServices_Mod = ( ArmsOfServices ) StaticMode.ArmsOfServicesList[ index ].Clone();
			StaticMode.ArmsOfServices_B = new ArmsOfServices();
		}

		public void ChangeValue( PropertyValueChangedEventArgs e )
		{
			string label = e.ChangedItem.Label;
			// Drops everything up to and including the first space, so "05 射程" becomes "射程".
			label = label.Remove( 0, label.IndexOf( " " ) + 1 );

			// Each case leaves a non-null or non-zero mark in ArmsOfServices_B, which
			// TransferAfterEdit reads as "edited"; other labels leave no mark.
			ArmsOfServices b = StaticMode.ArmsOfServices_B;
			switch ( label )
			{
				case "名称": b.Name = ""; break;
				case "读音": b.Pronounciation = ""; break;
				case "说明": b.Mark = ""; break;

				case "机动力": b.MachinePower = 1; break;
				case "射程": b.Range = 1; break;
				case "直接攻击": b.DirectAttack = 1; break;
				case "间接攻击": b.IndirectAttack = 1; break;
				case "破坏": b.Damage = 1; break;
				case "守备": b.Defence = 1; break;
				case "连携": b.Lianxie = 1; break;
				case "战法守备": b.DefenceOfSkill = 1; break;
				case "攻击前": b.AttackFront = 1; break;
				case "攻击后": b.AttackBack = 1; break;
				case "攻击间隔": b.AttackInterval = 1; break;
			}
		}

		public void TransferAfterEdit()
		{
			// Applies one edit to every selected index; unmarked fields keep each row's own value.
			ArmsOfServices mod = StaticMode.ArmsOfServices_Mod;
			ArmsOfServices b = StaticMode.ArmsOfServices_B;

			for ( int i = 0; i < BasicSetting.UserowLeft.Length; i++ )
			{
				ArmsOfServices s = StaticMode.ArmsOfServicesList[ BasicSetting.UserowLeft[ i ] ];

				if ( b.Name != null )
				{
					s.Name = mod.Name;
					s.NameBytes = mod.NameBytes;
					s.IdName = s.Id + "\t" + s.Name;
				}
				if ( b.Pronounciation != null )
				{
					s.Pronounciation = mod.Pronounciation;
					s.PronounciationBytes = mod.PronounciationBytes;
				}
				if ( b.Mark != null )
				{
					s.Mark = mod.Mark;
					s.MarkBytes = mod.MarkBytes;
				}

				if ( b.MachinePower != 0 ) s.MachinePower = mod.MachinePower;
				if ( b.Range != 0 ) s.Range = mod.Range;
				if ( b.DirectAttack != 0 ) s.DirectAttack = mod.DirectAttack;
				if ( b.IndirectAttack != 0 ) s.IndirectAttack = mod.IndirectAttack;
				if ( b.Damage != 0 ) s.Damage = mod.Damage;
				if ( b.Defence != 0 ) s.Defence = mod.Defence;
				if ( b.Lianxie != 0 ) s.Lianxie = mod.Lianxie;
				if ( b.DefenceOfSkill != 0 ) s.DefenceOfSkill = mod.DefenceOfSkill;
				if ( b.AttackFront != 0 ) s.AttackFront = mod.AttackFront;
				if ( b.AttackBack != 0 ) s.AttackBack = mod.AttackBack;
				if ( b.AttackInterval != 0 ) s.AttackInterval = mod.AttackInterval;
			}
		}

		/// <summary>
		/// Columns are found by the keys ShowTitle gave them. The i-th selected item is paired with
		/// UserowLeft[i], so both must list rows in the same order.
		/// </summary>
		public void Refresh( ListView lvw, ArmsOfServices b )
		{
			for ( int i = 0; i < lvw.SelectedItems.Count; i++ )
			{
				ListViewItem lvwItem = lvw.SelectedItems[ i ];
				ArmsOfServices s = StaticMode.ArmsOfServicesList[ BasicSetting.UserowLeft[ i ] ];

				lvwItem.SubItems[ lvw.Columns[ "Name" ].Index ].Text = s.Name;
				lvwItem.SubItems[ lvw.Columns[ "MachinePower" ].Index ].Text = s.MachinePower.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Range" ].Index ].Text = s.Range.ToString();
				lvwItem.SubItems[ lvw.Columns[ "DirectAttack" ].Index ].Text = s.DirectAttack.ToString();
				lvwItem.SubItems[ lvw.Columns[ "IndirectAttack" ].Index ].Text = s.IndirectAttack.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Damage" ].Index ].Text = s.Damage.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Defence" ].Index ].Text = s.Defence.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Lianxie" ].Index ].Text = s.Lianxie.ToString();
				lvwItem.SubItems[ lvw.Columns[ "DefenceOfSkill" ].Index ].Text = s.DefenceOfSkill.ToString();
				lvwItem.SubItems[ lvw.Columns[ "AttackFront" ].Index ].Text = s.AttackFront.ToString();
				lvwItem.SubItems[ lvw.Columns[ "AttackBack" ].Index ].Text = s.AttackBack.ToString();
				lvwItem.SubItems[ lvw.Columns[ "AttackInterval" ].Index ].Text = s.AttackInterval.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Mark" ].Index ].Text = s.Mark;
			}
		}

		public void Write( MemoryReadAndWrite memory )
		{
			// Writes all 31 records back, edited or not, at the offsets Read used.
			for ( int i = 0; i < Amount.ARMSOFSERVICES; i++ )
			{
				ArmsOfServices a = StaticMode.ArmsOfServicesList[ i ];

				// Array lengths decide how many bytes are written; the setters keep them 10, 18
				// and 42, so each text stays inside its field.
				MemoryManager.WriteBytes( memory, Address.ArmsOfServices + i * 132 + 4, a.NameBytes );
				MemoryManager.WriteBytes( memory, Address.ArmsOfServices + i * 132 + 14, a.PronounciationBytes );
				MemoryManager.WriteBytes( memory, Address.ArmsOfServices + i * 132 + 32, a.MarkBytes );

				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 76, a.MachinePower );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 80, a.Range );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 84, a.DirectAttack );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 88, a.IndirectAttack );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 92, a.Damage );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 96, a.Defence );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 100, a.Lianxie );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 104, a.DefenceOfSkill );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 108, a.AttackFront );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 112, a.AttackBack );
				MemoryManager.WriteInt( memory, Address.ArmsOfServices + i * 132 + 116, a.AttackInterval );
			}
		}
	}
}
