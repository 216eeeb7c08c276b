/*
 * Keeps the game's 85 technique records in StaticMode.TechniqueList and moves them between process
 * memory, the list view and the edit form. Read decodes each 228-byte record at
 * Address.Technique + i * 228, and Write puts every record back at the same offsets, so both must
 * agree on the layout. Read keeps only the prerequisite's address; Nobu13Manager.LastDealWith links
 * NeededTechnique from it. An edit runs TransferBeforeEdit, ChangeValue per grid change, then
 * TransferAfterEdit: Technique_Mod holds the edited values and Technique_B marks which fields
 * changed, and only those reach each selected row. Show builds the columns Refresh later finds by
 * key.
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
	class TechniqueManager
	{
		public void Read( MemoryReadAndWrite memory )
		{
			// Sets Address.Technique before any offset is computed. The lookup tables are
			// recreated on each call, so reading again does not hit keys already added.
			AddressManager.GetTechniqueAddress();

			StaticMode.TechniqueList       = new List<Technique>();
			StaticMode.TechniqueAddress_Id = new Dictionary<int, int>();
			StaticMode.TechniqueId_Address = new Dictionary<int, int>();

			// Offsets within a record: name 4..13, reading 14..33, mark 34..77, Kind 80,
			// NeededTechniqueAddress 84 (a technique record or 0), Rank 88, Hardness 92, Cost 96,
			// Attack 100, Defence 104, Damage 108, Range 112, AttackInterval 116, MachinePower 120,
			// Energy 124, Power 128, Effect 132, Lianxie 136, four HalfKilled bytes 140..143, four
			// PreventAbnormal bytes 144..147, nine Income ints 148..183, eleven lp ints 184..227,
			// which fills the 228-byte stride.
			for ( int i = 0; i < Amount.TECHNIQUE; i++ )
			{
				Technique t = new Technique();

				StaticMode.TechniqueAddress_Id.Add( Address.Technique + i * 228, i );
				StaticMode.TechniqueId_Address.Add( i, Address.Technique + i * 228 );

				t.Id = i;
				t.NameBytes = MemoryManager.ReadBytes( memory, Address.Technique + i * 228 + 4, 10 );
				t.Name = MemoryManager.Decode( t.NameBytes );
				t.IdName = t.Id + "\t" + t.Name;
				t.PronounciationBytes = MemoryManager.ReadBytes( memory, Address.Technique + i * 228 + 14, 20 );
				t.Pronounciation = MemoryManager.Decode( t.PronounciationBytes );
				t.MarkBytes = MemoryManager.ReadBytes( memory, Address.Technique + i * 228 + 34, 44 );
				t.Mark = MemoryManager.Decode( t.MarkBytes );

				ReadOthers( t, memory, i );

				StaticMode.TechniqueList.Add( t );
			}
		}

		private void ReadOthers( Technique t, MemoryReadAndWrite memory, int i )
		{
			t.Kind                   = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 80 );
			t.NeededTechniqueAddress = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 84 );
			t.Rank                   = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 88 );
			t.Hardness               = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 92 );
			t.Cost                   = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 96 );
			t.Attack                 = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 100 );
			t.Defence                = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 104 );
			t.Damage                 = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 108 );
			t.Range                  = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 112 );
			t.AttackInterval         = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 116 );
			t.MachinePower           = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 120 );
			t.Energy                 = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 124 );
			t.Power                  = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 128 );
			t.Effect                 = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 132 );
			t.Lianxie                = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 136 );

			// Single bytes, shown in the grid as Enum_Bool values.
			t.HalfKilled = new int[4];
			t.PreventAbnormal = new int[4];
			byte[] flags = MemoryManager.ReadBytes( memory, Address.Technique + i * 228 + 140, 8 );
			for ( int j = 0; j < 4; j++ )
			{
				t.HalfKilled[j] = flags[j];
				t.PreventAbnormal[j] = flags[j + 4];
			}

			t.Income = new int[9];
			for ( int j = 0; j < t.Income.Length; j++ )
				t.Income[j] = MemoryManager.ReadInt( memory, Address.Technique + i * 228 + 148 + j * 4 );

			// Each key spells its field's offset in hex: 184 is 0xb8, up to 224 as 0xe0. These are
			// read for ShowOthers and never written back.
			t.lp = new Dictionary<string, int>();
			for ( int offset = 184; offset <= 224; offset += 4 )
				t.lp.Add( "lp" + Convert.ToString( offset, 16 ), MemoryManager.ReadInt( memory, Address.Technique + i * 228 + offset ) );
		}

		public void Show( ListView lvw, ToolStripProgressBar proBar )
		{
			// Clear removes columns as well as items, so ShowTitle rebuilds the headers; rows are
			// added between BeginUpdate and EndUpdate so the list does not repaint per row.
			lvw.Clear();
			ShowTitle( lvw );

			lvw.BeginUpdate();

			for ( int i = 0; i < StaticMode.TechniqueList.Count; i++ )
				ShowContent( lvw, i, proBar );

			ControlManager.ChangeListViewWidth( lvw, proBar );
			lvw.EndUpdate();
		}

		private void ShowTitle( ListView lvw )
		{
			// Refresh looks columns up by these keys, not by caption. The flag and income arrays
			// are left to the edit form.
			lvw.Columns.Add( "Id", "序号" );
			lvw.Columns.Add( "Name", "名称" );
			lvw.Columns.Add( "Kind", "系统" );
			lvw.Columns.Add( "NeededTechnique", "必要技术" );
			lvw.Columns.Add( "Rank", "级别" );
			lvw.Columns.Add( "Hardness", "难度" );
			lvw.Columns.Add( "Cost", "费用" );
			lvw.Columns.Add( "Attack", "攻击" );
			lvw.Columns.Add( "Defence", "守备" );
			lvw.Columns.Add( "Damage", "破坏" );
			lvw.Columns.Add( "Range", "射程" );
			lvw.Columns.Add( "MachinePower", "机动力" );
			lvw.Columns.Add( "Energy", "斗志" );
			lvw.Columns.Add( "Power", "战法威力" );
			lvw.Columns.Add( "Mark", "说明" );
		}

		private void ShowContent( ListView lvw, int i, ToolStripProgressBar proBar )
		{
			Technique t = StaticMode.TechniqueList[ i ];
			ListViewItem lvwItem = new ListViewItem( i.ToString() );

			// Cells follow ShowTitle's order; a technique without a prerequisite shows an empty
			// cell.
			lvwItem.SubItems.AddRange(
				new string[] {
					t.Name,
					t.Kind.ToString(),
					t.NeededTechnique == null ? "" : t.NeededTechnique.Name,
					t.Rank.ToString(),
					t.Hardness.ToString(),
					t.Cost.ToString(),
					t.Attack.ToString(),
					t.Defence.ToString(),
					t.Damage.ToString(),
					t.Range.ToString(),
					t.MachinePower.ToString(),
					t.Energy.ToString(),
					t.Power.ToString(),
					t.Mark,
					""
				} );
			lvw.Items.Add( lvwItem );

			ControlManager.ChangeProBar( proBar, i, StaticMode.TechniqueList.Count );
		}

		/// <summary>
		/// Shows the lp values in hex, one column per slot in offset order; lp must have been
		/// filled by Read.
		/// </summary>
		public void ShowOthers( ListView lvw )
		{
			ControlManager.ShowOthers( lvw, "名称", StaticMode.TechniqueList.Select( t => t.Name ).ToList(),
				StaticMode.TechniqueList.Select( r => r.lp ).ToList() );
		}

		public void TransferBeforeEdit()
		{
			// Only the first selected row is cloned into Technique_Mod. Technique_B starts fresh to
			// record which fields change; its arrays are zeroed so single elements can be marked.
			int index = BasicSetting.UserowLeft[ 0 ];
			StaticMode.Technique_Mod = ( Technique ) StaticMode.TechniqueList[ index ].Clone();
			StaticMode.Technique_B = new Technique();
			StaticMode.Technique_B.HalfKilled = new int[4];
			StaticMode.Technique_B.PreventAbnormal = new int[4];
			StaticMode.Technique_B.Income = new int[9];
		}

		public void ChangeValue( PropertyValueChangedEventArgs e )
		{
			string label = e.ChangedItem.Label;
			// Drops everything up to and including the first space, so "08 费用" becomes "费用".
			label = label.Remove( 0, label.IndexOf( " " ) + 1 );

			// Each case leaves a non-null or non-zero mark in Technique_B, which TransferAfterEdit
			// reads as "edited"; other labels leave no mark.
			Technique b = StaticMode.Technique_B;
			switch ( label )
			{
				case "名称": b.Name = ""; break;
				case "读音": b.Pronounciation = ""; break;
				case "说明": b.Mark = ""; break;

				case "系统": b.Kind = 1; break;
				// Marks the link: TransferAfterEdit copies NeededTechnique with its address.
				case "必要技术": b.NeededTechniqueAddress = 1; break;
				case "级别": b.Rank = 1; break;
				case "难度": b.Hardness = 1; break;
				case "费用": b.Cost = 1; break;
				case "攻击": b.Attack = 1; break;
				case "守备": b.Defence = 1; break;
				case "破坏": b.Damage = 1; break;
				case "射程": b.Range = 1; break;
				case "攻击间隔": b.AttackInterval = 1; break;
				case "机动力": b.MachinePower = 1; break;
				case "斗志": b.Energy = 1; break;
				case "战法威力": b.Power = 1; break;
				case "战法附加效果": b.Effect = 1; break;
				case "连携": b.Lianxie = 1; break;

				case "足轻战法被害减半": b.HalfKilled[0] = 1; break;
				case "骑马战法被害减半": b.HalfKilled[1] = 1; break;
				case "弓箭战法被害减半": b.HalfKilled[2] = 1; break;
				case "铁炮战法被害减半": b.HalfKilled[3] = 1; break;
				case "防足止": b.PreventAbnormal[0] = 1; break;
				case "防动摇": b.PreventAbnormal[1] = 1; break;
				case "lp92": b.PreventAbnormal[2] = 1; break;
				case "lp93": b.PreventAbnormal[3] = 1; break;

				case "市收入": b.Income[0] = 1; break;
				case "商馆收入": b.Income[1] = 1; break;
				case "旱田收入": b.Income[2] = 1; break;
				case "渔户收入": b.Income[3] = 1; break;
				case "水田收入": b.Income[4] = 1; break;
				case "兵舍收入": b.Income[5] = 1; break;
				case "道场收入": b.Income[6] = 1; break;
				case "锻冶场收入": b.Income[7] = 1; break;
				case "牧场收入": b.Income[8] = 1; break;
			}
		}

		public void TransferAfterEdit()
		{
			// Applies one edit to every selected index; unmarked fields keep each row's own value.
			Technique mod = StaticMode.Technique_Mod;
			Technique b = StaticMode.Technique_B;

			for ( int i = 0; i < BasicSetting.UserowLeft.Length; i++ )
			{
				Technique s = StaticMode.TechniqueList[ BasicSetting.UserowLeft[ i ] ];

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
				// The link and its address go together, so the list shows what Write stores.
				if ( b.NeededTechniqueAddress != 0 )
				{
					s.NeededTechnique = mod.NeededTechnique;
					s.NeededTechniqueAddress = mod.NeededTechniqueAddress;
				}

				if ( b.Kind != 0 ) s.Kind = mod.Kind;
				if ( b.Rank != 0 ) s.Rank = mod.Rank;
				if ( b.Hardness != 0 ) s.Hardness = mod.Hardness;
				if ( b.Cost != 0 ) s.Cost = mod.Cost;
				if ( b.Attack != 0 ) s.Attack = mod.Attack;
				if ( b.Defence != 0 ) s.Defence = mod.Defence;
				if ( b.Damage != 0 ) s.Damage = mod.Damage;
				if ( b.Range != 0 ) s.Range = mod.Range;
				if ( b.AttackInterval != 0 ) s.AttackInterval = mod.AttackInterval;
				if ( b.MachinePower != 0 ) s.MachinePower = mod.MachinePower;
				if ( b.Energy != 0 ) s.Energy = mod.Energy;
				if ( b.Power != 0 ) s.Power = mod.Power;
				if ( b.Effect != 0 ) s.Effect = mod.Effect;
				if ( b.Lianxie != 0 ) s.Lianxie = mod.Lianxie;

				// Element by element, so one flag or income changes without touching the others.
				for ( int j = 0; j < 4; j++ )
				{
					if ( b.HalfKilled[j] != 0 ) s.HalfKilled[j] = mod.HalfKilled[j];
					if ( b.PreventAbnormal[j] != 0 ) s.PreventAbnormal[j] = mod.PreventAbnormal[j];
				}
				for ( int j = 0; j < 9; j++ )
					if ( b.Income[j] != 0 ) s.Income[j] = mod.Income[j];
			}
		}

		/// <summary>
		/// Columns are found by the keys ShowTitle gave them. The i-th selected item is paired with
		/// UserowLeft[i], so both must list rows in the same order.
		/// </summary>
		public void Refresh( ListView lvw, Technique b )
		{
			for ( int i = 0; i < lvw.SelectedItems.Count; i++ )
			{
				ListViewItem lvwItem = lvw.SelectedItems[ i ];
				Technique s = StaticMode.TechniqueList[ BasicSetting.UserowLeft[ i ] ];

				lvwItem.SubItems[ lvw.Columns[ "Name" ].Index ].Text = s.Name;
				lvwItem.SubItems[ lvw.Columns[ "Kind" ].Index ].Text = s.Kind.ToString();
				lvwItem.SubItems[ lvw.Columns[ "NeededTechnique" ].Index ].Text = s.NeededTechnique == null ? "" : s.NeededTechnique.Name;
				lvwItem.SubItems[ lvw.Columns[ "Rank" ].Index ].Text = s.Rank.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Hardness" ].Index ].Text = s.Hardness.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Cost" ].Index ].Text = s.Cost.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Attack" ].Index ].Text = s.Attack.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Defence" ].Index ].Text = s.Defence.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Damage" ].Index ].Text = s.Damage.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Range" ].Index ].Text = s.Range.ToString();
				lvwItem.SubItems[ lvw.Columns[ "MachinePower" ].Index ].Text = s.MachinePower.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Energy" ].Index ].Text = s.Energy.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Power" ].Index ].Text = s.Power.ToString();
				lvwItem.SubItems[ lvw.Columns[ "Mark" ].Index ].Text = s.Mark;
			}
		}

		public void Write( MemoryReadAndWrite memory )
		{
			// Writes all 85 records back, edited or not, at the offsets Read used; the
			// prerequisite goes back as its address, not the linked object.
			for ( int i = 0; i < Amount.TECHNIQUE; i++ )
			{
				Technique t = StaticMode.TechniqueList[ i ];

				// Array lengths decide how many bytes are written; the setters keep them 10, 20
				// and 44, so each text stays inside its field.
				MemoryManager.WriteBytes( memory, Address.Technique + i * 228 + 4, t.NameBytes );
				MemoryManager.WriteBytes( memory, Address.Technique + i * 228 + 14, t.PronounciationBytes );
				MemoryManager.WriteBytes( memory, Address.Technique + i * 228 + 34, t.MarkBytes );

				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 80, t.Kind );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 84, t.NeededTechniqueAddress );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 88, t.Rank );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 92, t.Hardness );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 96, t.Cost );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 100, t.Attack );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 104, t.Defence );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 108, t.Damage );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 112, t.Range );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 116, t.AttackInterval );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 120, t.MachinePower );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 124, t.Energy );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 128, t.Power );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 132, t.Effect );
				MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 136, t.Lianxie );

				for ( int j = 0; j < 4; j++ )
				{
					int tmpByte = t.HalfKilled[j];
					memory.Write( Address.Technique + i * 228 + 140 + j, ref tmpByte, 1 );
					tmpByte = t.PreventAbnormal[j];
					memory.Write( Address.Technique + i * 228 + 144 + j, ref tmpByte, 1 );
				}

				for ( int j = 0; j < t.Income.Length; j++ )
					MemoryManager.WriteInt( memory, Address.Technique + i * 228 + 148 + j * 4, t.Income[j] );
			}
		}
	}
}
