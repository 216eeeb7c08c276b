/*
 * Keeps the game's 72 skill records in StaticMode.SkillList and moves them between process memory,
 * the list view and the edit form. Read decodes each 144-byte record at Address.Skill + i * 144,
 * and Write puts every record back at the same offsets, so both must agree on the layout. An edit
 * runs TransferBeforeEdit, ChangeValue per grid change, then TransferAfterEdit: Skill_Mod holds
 * the edited values and Skill_B marks which fields changed, and only those reach each selected
 * row. Show builds the columns Refresh later finds by key.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using NHL_7.VB;

using Nobu13.Mode;

namespace Nobu13.BLL
{
	class SkillManager
	{
		public void Read( MemoryReadAndWrite memory )
		{
			// Sets Address.Skill before any offset is computed. The lookup tables are recreated on
			// each call, so reading again does not hit keys already added.
			AddressManager.GetSkillAddress();

			StaticMode.SkillList         = new List<Skill>();
			StaticMode.SkillAddress_Id   = new Dictionary<int, int>();
			StaticMode.SkillId_Address   = new Dictionary<int, int>();

			// Offsets within a record: name 4..13, reading 15..34, mark 36..83, seven lp ints
			// 84..111, Kind 112, Energy 116, Power 120, Rank 124, sixteen special bytes 128..143,
			// which fills the 144-byte stride.
			for ( int i = 0; i < Amount.SKILL; i++ )
			{
				Skill s = new Skill();

				ReadName( s, StaticMode.Memory, i );
				ReadOthers( s, StaticMode.Memory, i );

				StaticMode.SkillList.Add( s );
			}
		}

		private void ReadName( Skill s, MemoryReadAndWrite memory, int i )
		{
			// The two maps translate between a record's address and its index; for i = 2 the
			// address is Address.Skill + 288.
			StaticMode.SkillAddress_Id.Add( Address.Skill + i * 144, i );
			StaticMode.SkillId_Address.Add( i, Address.Skill + i * 144 );

			s.Id = i;

			int value = 0;
			s.NameBytes = new byte[10];

			for ( int j = 0; j < s.NameBytes.Length; j++ )
			{
				// Each call reads one byte into the int, and the cast stores it as a byte.
				memory.Read( Address.Skill + i * 144 + j + 4, ref value, 1 );

				s.NameBytes[j] = ( Byte ) value;
			}

			// The bytes are in code page 932; they are converted to UTF-16, then the NUL padding
			// of the fixed-width field is stripped, so a name shorter than 10 bytes loses its
			// trailing zeros.
			Byte[] tmpBytes = System.Text.Encoding.Convert( System.Text.Encoding.GetEncoding( 932 ), System.Text.Encoding.Unicode, s.NameBytes );
			s.Name = System.Text.Encoding.Unicode.GetString( tmpBytes );
			s.Name = s.Name.Replace( "\0", "" );
			 // Id and name joined by a tab; TransferAfterEdit_Name rebuilds it the same way when
			 // the name changes.
			 s.IdName = s.Id + "\t" + s.Name;

			s.PronounciationBytes = new byte[20];

				for ( int j = 0; j < s.PronounciationBytes.Length; j++ )
				{
					memory.Read( Address.Skill + i * 144 + j + 15, ref value, 1 );

					s.PronounciationBytes[j] = ( Byte ) value;
				}

				tmpBytes = System.Text.Encoding.Convert( System.Text.Encoding.GetEncoding( 932 ), System.Text.Encoding.Unicode, s.PronounciationBytes );
				s.Pronounciation = System.Text.Encoding.Unicode.GetString( tmpBytes );
				s.Pronounciation = s.Pronounciation.Replace( "\0", "" );
			
				// 48 bytes from offset 36 end at 83, just before the lp block.
				s.MarkBytes = new byte[48];

				for ( int j = 0; j < s.MarkBytes.Length; j++ )
				{
					memory.Read( Address.Skill + i * 144 + j + 36, ref value, 1 );

					s.MarkBytes[j] = ( Byte ) value;
				}

				tmpBytes = System.Text.Encoding.Convert( System.Text.Encoding.GetEncoding( 932 ), System.Text.Encoding.Unicode, s.MarkBytes );
				s.Mark = System.Text.Encoding.Unicode.GetString( tmpBytes );
				s.Mark = s.Mark.Replace( "\0", "" );
		}

		private void ReadOthers( Skill s, MemoryReadAndWrite memory, int i )
		{
			int tmp     = 0;
			int tmpByte = 0;

			memory.Read( Address.Skill + i * 144 + 112, ref tmp, 4 );
			s.Kind = tmp;

			memory.Read( Address.Skill + i * 144 + 116, ref tmp, 4 );
			s.Energy = tmp;

			memory.Read( Address.Skill + i * 144 + 120, ref tmp, 4 );
			s.Power = tmp;

			memory.Read( Address.Skill + i * 144 + 124, ref tmp, 4 );
			s.Rank = tmp;

			// Sixteen single bytes, shown later as Enum_Bool values.
			s.Special = new int[16];
			for ( int j = 0; j < s.Special.Length; j++ )
			{
				memory.Read( Address.Skill + i * 144 + j + 128, ref tmpByte, 1 );
				s.Special[j] = tmpByte;
			}

			// Each key spells its field's offset in hex: 84 is 0x54, 88 is 0x58, up to 108 as
			// 0x6c. These are read for ShowOthers and never written back.
			s.lp = new Dictionary<string, int>();

			memory.Read( Address.Skill + i * 144 + 84, ref tmp, 4 );
			s.lp.Add( "lp54", tmp );

			memory.Read( Address.Skill + i * 144 + 88, ref tmp, 4 );
			s.lp.Add( "lp58", tmp );

			memory.Read( Address.Skill + i * 144 + 92, ref tmp, 4 );
			s.lp.Add( "lp5c", tmp );

			memory.Read( Address.Skill + i * 144 + 96, ref tmp, 4 );
			s.lp.Add( "lp60", tmp );

			memory.Read( Address.Skill + i * 144 + 100, ref tmp, 4 );
			s.lp.Add( "lp64", tmp );

			memory.Read( Address.Skill + i * 144 + 104, ref tmp, 4 );
			s.lp.Add( "lp68", tmp );

			memory.Read( Address.Skill + i * 144 + 108, ref tmp, 4 );
			s.lp.Add( "lp6c", tmp );
		}

		public void Show( ListView lvw, ToolStripProgressBar proBar )
		{
			// Clear removes columns as well as items, so ShowTitle rebuilds the headers; rows are
			// added between BeginUpdate and EndUpdate so the list does not repaint per row.
			lvw.Clear();
			ShowTitle( lvw );

			lvw.BeginUpdate();

			for ( int i = 0; i < StaticMode.SkillList.Count; i++ )
				ShowContent( lvw, i, proBar );

			ControlManager.ChangeListViewWidth( lvw, proBar );
			lvw.EndUpdate();
		}

		private void ShowTitle( ListView lvw )
		{
			// Refresh looks columns up by these keys, not by caption. Special2, Special14 and
			// Special15 are captioned by their offsets: 128 + 2 = 130 = 0x82, then 0x8e and 0x8f.
			lvw.Columns.Add( "Id", "序号" );
			lvw.Columns.Add( "Name", "战法" );
			lvw.Columns.Add( "Kind", "系统" );
			lvw.Columns.Add( "Energy", "斗志" );
			lvw.Columns.Add( "Power", "威力" );
			lvw.Columns.Add( "Rank", "等级" );
			lvw.Columns.Add( "Special0", "常规" );
			lvw.Columns.Add( "Special1", "兵科" );
			lvw.Columns.Add( "Special2", "lp82" );
			lvw.Columns.Add( "Special3", "破坏" );
			lvw.Columns.Add( "Special4", "攻战" );
			lvw.Columns.Add( "Special5", "反异常" );
			lvw.Columns.Add( "Special6", "斗志" );
			lvw.Columns.Add( "Special7", "士气" );
			lvw.Columns.Add( "Special8", "连携" );
			lvw.Columns.Add( "Special9", "守备" );
			lvw.Columns.Add( "Special10", "对人" );
			lvw.Columns.Add( "Special11", "对据点" );
			lvw.Columns.Add( "Special12", "伤害" );
			lvw.Columns.Add( "Special13", "远程" );
			lvw.Columns.Add( "Special14", "lp8e" );
			lvw.Columns.Add( "Special15", "lp8f" );
			lvw.Columns.Add( "Mark", "说明" );
		}

		private void ShowContent( ListView lvw, int i, ToolStripProgressBar proBar )
		{
			Skill s = StaticMode.SkillList[ i ];
			ListViewItem lvwItem = new ListViewItem( i.ToString() );

			lvwItem.SubItems.AddRange(
				new string[] { 
										s.Name, 	
											s.Kind.ToString(), 
											s.Energy.ToString(), 
											s.Power.ToString(), 
											s.Rank.ToString()
                                                     } );
			// Cells follow ShowTitle's order: Name through Rank, the sixteen specials, then Mark.
			for ( int j = 0; j < s.Special.Length; j++ )
				lvwItem.SubItems.Add( ( ( Enum_Bool ) s.Special[j] ).ToString() );

			lvwItem.SubItems.AddRange(
				new string[] { 
                                                           s.Mark, 
                                                           "" 
                                                     } );
			lvw.Items.Add( lvwItem );

			// Progress is reported as row i of SkillList.Count.
			ControlManager.ChangeProBar( proBar, i, StaticMode.SkillList.Count );
		}

		/// <summary>
		/// Shows the lp values in hex; Convert.ToString with base 16 prints negative ints in two's
		/// complement, so -1 shows as ffffffff. lp must have been filled by Read.
		/// </summary>
		public void ShowOthers( ListView lvw )
		{
			lvw.Clear();

			lvw.Columns.Add( "序号" );
			lvw.Columns.Add( "战法" );
			lvw.Columns.Add( "lp54" );
			lvw.Columns.Add( "lp58" );
			lvw.Columns.Add( "lp5c" );
			lvw.Columns.Add( "lp60" );
			lvw.Columns.Add( "lp64" );
			lvw.Columns.Add( "lp68" );
			lvw.Columns.Add( "lp6c" );

			for ( int i = 0; i < StaticMode.SkillList.Count; i++ )
			{

				Skill s = StaticMode.SkillList[ i ];
				ListViewItem lvwItem = new ListViewItem( i.ToString() );

				lvwItem.SubItems.AddRange(
					new string[] { 
                                    s.Name,
                                    Convert.ToString( s.lp["lp54"], 16 ),
                                    Convert.ToString( s.lp["lp58"], 16 ),
                                    Convert.ToString( s.lp["lp5c"], 16 ),
                                    Convert.ToString( s.lp["lp60"], 16 ),
                                    Convert.ToString( s.lp["lp64"], 16 ),
                                    Convert.ToString( s.lp["lp68"], 16 ),
                                    Convert.ToString( s.lp["lp6c"], 16 ),
                                    ""
                        } );
				lvw.Items.Add( lvwItem );
			}
		}

		public void TransferBeforeEdit()
		{
			// Only the first selected row is cloned into Skill_Mod, so the grid starts from that
			// row's values even when several are selected, and an empty selection fails here.
			// Skill_B starts fresh to record which fields change.
			int index = BasicSetting.UserowLeft[ 0 ];
			StaticMode.Skill_Mod = ( Skill ) StaticMode.SkillList[ index ].Clone();
			StaticMode.Skill_B = new Skill();
		}

		public void ChangeValue( PropertyValueChangedEventArgs e )
		{
			string label = e.ChangedItem.Label;
			// Drops everything up to and including the first space, so "03 威力" becomes "威力"; with
			// no space IndexOf gives -1, Remove(0, 0) removes nothing and the label stays.
			label = label.Remove( 0, label.IndexOf( " " ) + 1 );

			// Each case leaves a non-null or non-zero mark in Skill_B, which TransferAfterEdit
			// reads as "edited"; other labels leave no mark.
			switch ( label )
			{
				case "名称":
					StaticMode.Skill_B.Name = "";
					break;
				case "读音":
					StaticMode.Skill_B.Pronounciation = "";
					break;
				case "说明":
					StaticMode.Skill_B.Mark = "";
					break;

				case "系统":
					StaticMode.Skill_B.Kind = 1;
					break;
				case "斗志":
					StaticMode.Skill_B.Energy = 1;
					break;
				case "威力":
					StaticMode.Skill_B.Power = 1;
					break;
				case "等级":
					StaticMode.Skill_B.Rank = 1;
					break;
			}
		}

		public void TransferAfterEdit()
		{
			// Applies one edit to every selected index: with rows 3 and 7 selected and only Power
			// changed, both get mod.Power and keep their own names.
			for ( int j = 0; j < BasicSetting.UserowLeft.Length; j++ )
			{
				int index = BasicSetting.UserowLeft[ j ];
				Skill s = StaticMode.SkillList[ index ];
				Skill mod = StaticMode.Skill_Mod;
				Skill b = StaticMode.Skill_B;

				TransferAfterEdit_Name( s, mod, b );
				TransferAfterEdit_Others( s, mod, b );
			}
		}

		private void TransferAfterEdit_Name( Skill s, Skill mod, Skill b )
		{
			if ( b.Name != null )
			{
				s.Name = mod.Name;
				// The byte arrays are assigned by reference, so all selected records share mod's
				// arrays; Special below is cloned per record instead.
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
		}

		private void TransferAfterEdit_Others( Skill s, Skill mod, Skill b )
		{
			// Zero in Skill_B means untouched, so a marked field is copied whatever value the user
			// entered, zero included.
			if ( b.Kind != 0 ) s.Kind = mod.Kind;
			if ( b.Energy != 0 ) s.Energy = mod.Energy;
			if ( b.Power != 0 ) s.Power = mod.Power;
			if ( b.Rank != 0 ) s.Rank = mod.Rank;
			if ( b.Special != null ) s.Special = ( Int32[] ) mod.Special.Clone();
		}

		/// <summary>
		/// Columns are found by the keys ShowTitle gave them, so Show must have built the list; a
		/// missing key yields null and the Index access throws. The i-th selected item is paired
		/// with UserowLeft[i], so both must list rows in the same order.
		/// </summary>
		public void Refresh( ListView lvw, Skill b )
		{
			Dictionary<string, int> n2i = new Dictionary<string, int>();
			n2i.Add( "Name", lvw.Columns[ "Name" ].Index );
			n2i.Add( "Kind", lvw.Columns[ "Kind" ].Index );
			n2i.Add( "Energy", lvw.Columns[ "Energy" ].Index );
			n2i.Add( "Power", lvw.Columns[ "Power" ].Index );
			n2i.Add( "Rank", lvw.Columns[ "Rank" ].Index );
			n2i.Add( "Special0", lvw.Columns[ "Special0" ].Index );
			n2i.Add( "Special1", lvw.Columns[ "Special1" ].Index );
			n2i.Add( "Special2", lvw.Columns[ "Special2" ].Index );
			n2i.Add( "Special3", lvw.Columns[ "Special3" ].Index );
			n2i.Add( "Special4", lvw.Columns[ "Special4" ].Index );
			n2i.Add( "Special5", lvw.Columns[ "Special5" ].Index );
			n2i.Add( "Special6", lvw.Columns[ "Special6" ].Index );
			n2i.Add( "Special7", lvw.Columns[ "Special7" ].Index );
			n2i.Add( "Special8", lvw.Columns[ "Special8" ].Index );
			n2i.Add( "Special9", lvw.Columns[ "Special9" ].Index );
			n2i.Add( "Special10", lvw.Columns[ "Special10" ].Index );
			n2i.Add( "Special11", lvw.Columns[ "Special11" ].Index );
			n2i.Add( "Special12", lvw.Columns[ "Special12" ].Index );
			n2i.Add( "Special13", lvw.Columns[ "Special13" ].Index );
			n2i.Add( "Special14", lvw.Columns[ "Special14" ].Index );
			n2i.Add( "Special15", lvw.Columns[ "Special15" ].Index );
			n2i.Add( "Mark", lvw.Columns[ "Mark" ].Index );

			for ( int i = 0; i < lvw.SelectedItems.Count; i++ )
			{
				ListViewItem lvwItem = lvw.SelectedItems[ i ];

				int index = BasicSetting.UserowLeft[i];
				Skill s = StaticMode.SkillList[ index ];

				lvwItem.SubItems[ n2i[ "Name" ] ].Text = s.Name;
				lvwItem.SubItems[ n2i[ "Kind" ] ].Text = s.Kind.ToString();
				lvwItem.SubItems[ n2i[ "Energy" ] ].Text = s.Energy.ToString();
				lvwItem.SubItems[ n2i[ "Power" ] ].Text = s.Power.ToString();
				lvwItem.SubItems[ n2i[ "Rank" ] ].Text = s.Rank.ToString();
				lvwItem.SubItems[ n2i[ "Special0" ] ].Text = ( ( Enum_Bool ) s.Special[0] ).ToString();
				lvwItem.SubItems[ n2i[ "Special1" ] ].Text = ( ( Enum_Bool ) s.Special[1] ).ToString();
				lvwItem.SubItems[ n2i[ "Special2" ] ].Text = ( ( Enum_Bool ) s.Special[2] ).ToString();
				lvwItem.SubItems[ n2i[ "Special3" ] ].Text = ( ( Enum_Bool ) s.Special[3] ).ToString();
				lvwItem.SubItems[ n2i[ "Special4" ] ].Text = ( ( Enum_Bool ) s.Special[4] ).ToString();
				lvwItem.SubItems[ n2i[ "Special5" ] ].Text = ( ( Enum_Bool ) s.Special[5] ).ToString();
				lvwItem.SubItems[ n2i[ "Special6" ] ].Text = ( ( Enum_Bool ) s.Special[6] ).ToString();
				lvwItem.SubItems[ n2i[ "Special7" ] ].Text = ( ( Enum_Bool ) s.Special[7] ).ToString();
				lvwItem.SubItems[ n2i[ "Special8" ] ].Text = ( ( Enum_Bool ) s.Special[8] ).ToString();
				lvwItem.SubItems[ n2i[ "Special9" ] ].Text = ( ( Enum_Bool ) s.Special[9] ).ToString();
				lvwItem.SubItems[ n2i[ "Special10" ] ].Text = ( ( Enum_Bool ) s.Special[10] ).ToString();
				lvwItem.SubItems[ n2i[ "Special11" ] ].Text = ( ( Enum_Bool ) s.Special[11] ).ToString();
				lvwItem.SubItems[ n2i[ "Special12" ] ].Text = ( ( Enum_Bool ) s.Special[12] ).ToString();
				lvwItem.SubItems[ n2i[ "Special13" ] ].Text = ( ( Enum_Bool ) s.Special[13] ).ToString();
				lvwItem.SubItems[ n2i[ "Special14" ] ].Text = ( ( Enum_Bool ) s.Special[14] ).ToString();
				lvwItem.SubItems[ n2i[ "Special15" ] ].Text = ( ( Enum_Bool ) s.Special[15] ).ToString();
				lvwItem.SubItems[ n2i[ "Mark" ] ].Text = s.Mark;
			}
		}

		public void Write( MemoryReadAndWrite memory )
		{
			// Writes all 72 records back, edited or not, at the offsets Read used.
			for ( int i = 0; i < Amount.SKILL; i++ )
			{
				Skill s = StaticMode.SkillList[ i ];

				WriteName( memory, s, i );
				WriteOthers( memory, s, i );
			}
		}

		private void WriteName( MemoryReadAndWrite memory, Skill s, int i )
		{
			int tmpByte = 0;

			// Array lengths decide how many bytes are written, so they must stay 10, 20 and 48 to
			// keep each text inside its field.
			for ( int j = 0; j < s.NameBytes.Length; j++ )
			{
				tmpByte = s.NameBytes[j];
				memory.Write( Address.Skill + i * 144 + j + 4, ref tmpByte, 1 );
			}

			for ( int j = 0; j < s.PronounciationBytes.Length; j++ )
			{
				tmpByte = s.PronounciationBytes[j];
				memory.Write( Address.Skill + i * 144 + j + 15, ref tmpByte, 1 );
			}

			for ( int j = 0; j < s.MarkBytes.Length; j++ )
			{
				tmpByte = s.MarkBytes[j];
				memory.Write( Address.Skill + i * 144 + j + 36, ref tmpByte, 1 );
			}
		}

		private void WriteOthers( MemoryReadAndWrite memory, Skill s, int i )
		{
			int tmpByte = 0;
			int tmp = 0;

			tmp = s.Kind;
			memory.Write( Address.Skill + i * 144 + 112, ref tmp, 4 );

			tmp = s.Energy;
			memory.Write( Address.Skill + i * 144 + 116, ref tmp, 4 );

			tmp = s.Power;
			memory.Write( Address.Skill + i * 144 + 120, ref tmp, 4 );

			tmp = s.Rank;
			memory.Write( Address.Skill + i * 144 + 124, ref tmp, 4 );

			// Specials go back one byte each at 128..143, the reverse of ReadOthers.
			for ( int j = 0; j < s.Special.Length; j++ )
			{
				tmpByte = s.Special[j];
				memory.Write( Address.Skill + i * 144 + j + 128, ref tmpByte, 1 );
			}
		}
	}
}
