/*
 * Keeps the game's 59 building records in StaticMode.BuildingList and moves them between process
 * memory, the list view and the edit form. Read decodes each 152-byte record at
 * Address.Building + i * 152, and Write puts every record back at the same offsets, so both must
 * agree on the layout. An edit runs TransferBeforeEdit, ChangeValue per grid change, then
 * TransferAfterEdit: Building_Mod holds the edited values and Building_B marks which fields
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
	class BuildingManager
	{
		public void Read( MemoryReadAndWrite memory )
		{
			// Sets Address.Building before any offset is computed. The lookup tables are recreated
			// on each call, so reading again does not hit keys already added.
			AddressManager.GetBuildingAddress();

			StaticMode.BuildingList       = new List<Building>();
			StaticMode.BuildingAddress_Id = new Dictionary<int, int>();
			StaticMode.BuildingId_Address = new Dictionary<int, int>();

			// Offsets within a record: name 4..13, reading 14..39, mark 40..81, MaxDurability 84,
			// Incom 88, Length 92, Width 96, twelve lp ints 100..147, four special bytes 148..151,
			// which fills the 152-byte stride.
			for ( int i = 0; i < Amount.BUILDING; i++ )
			{
				Building b = new Building();

				StaticMode.BuildingAddress_Id.Add( Address.Building + i * 152, i );
				StaticMode.BuildingId_Address.Add( i, Address.Building + i * 152 );

				b.Id = i;
				b.NameBytes = MemoryManager.ReadBytes( memory, Address.Building + i * 152 + 4, 10 );
				b.Name = MemoryManager.Decode( b.NameBytes );
				b.IdName = b.Id + "\t" + b.Name;
				b.PronounciationBytes = MemoryManager.ReadBytes( memory, Address.Building + i * 152 + 14, 26 );
				b.Pronounciation = MemoryManager.Decode( b.PronounciationBytes );
				b.MarkBytes = MemoryManager.ReadBytes( memory, Address.Building + i * 152 + 40, 42 );
				b.Mark = MemoryManager.Decode( b.MarkBytes );

				ReadOthers( b, memory, i );

				StaticMode.BuildingList.Add( b );
			}
		}

		private void ReadOthers( Building b, MemoryReadAndWrite memory, int i )
		{
			b.MaxDurability = MemoryManager.ReadInt( memory, Address.Building + i * 152 + 84 );
			b.Incom         = MemoryManager.ReadInt( memory, Address.Building + i * 152 + 88 );
			b.Length        = MemoryManager.ReadInt( memory, Address.Building + i * 152 + 92 );
			b.Width         = MemoryManager.ReadInt( memory, Address.Building + i * 152 + 96 );

			// Four single bytes, shown later as Enum_Bool values.
			b.Special = new int[4];
			byte[] flags = MemoryManager.ReadBytes( memory, Address.Building + i * 152 + 148, 4 );
			for ( int j = 0; j < b.Special.Length; j++ )
				b.Special[j] = flags[j];

			// Each key spells its field's offset in hex: 100 is 0x64, up to 144 as 0x90. These are
			// read for ShowOthers and never written back.
			b.lp = new Dictionary<string, int>();
			for ( int offset = 100; offset <= 144; offset += 4 )
				b.lp.Add( "lp" + Convert.ToString( offset, 16 ), MemoryManager.ReadInt( memory, Address.Building + i * 152 + offset ) );
		}

		public void Show( ListView lvw, ToolStripProgressBar proBar )
		{
			// Clear removes columns as well as items, so ShowTitle rebuilds the headers; rows are
			// added between BeginUpdate and EndUpdate so the list does not repaint per row.
			lvw.Clear();
			ShowTitle( lvw );

			lvw.BeginUpdate();

			for ( int i = 0; i < StaticMode.BuildingList.Count; i++ )
				ShowContent( lvw, i, proBar );

			ControlManager.ChangeListViewWidth( lvw, proBar );
			lvw.EndUpdate();
		}

		private void ShowTitle( ListView lvw )
		{
			// Refresh looks columns up by these keys, not by caption. Special1 to Special3 are
			// captioned by their offsets, 148 + 1 = 149 = 0x95 up to 0x97, as the grid names them.
			lvw.Columns.Add( "Id", "序号" );
			lvw.Columns.Add( "Name", "名称" );
			lvw.Columns.Add( "MaxDurability", "最大耐久" );
			lvw.Columns.Add( "Incom", "生产" );
			lvw.Columns.Add( "Length", "长度" );
			lvw.Columns.Add( "Width", "宽度" );
			lvw.Columns.Add( "Special0", "拆除" );
			lvw.Columns.Add( "Special1", "lp95" );
			lvw.Columns.Add( "Special2", "lp96" );
			lvw.Columns.Add( "Special3", "lp97" );
			lvw.Columns.Add( "Mark", "说明" );
		}

		private void ShowContent( ListView lvw, int i, ToolStripProgressBar proBar )
		{
			Building b = StaticMode.BuildingList[ i ];
			ListViewItem lvwItem = new ListViewItem( i.ToString() );

			lvwItem.SubItems.AddRange(
				new string[] {
					b.Name,
					b.MaxDurability.ToString(),
					b.Incom.ToString(),
					b.Length.ToString(),
					b.Width.ToString()
				} );
			// Cells follow ShowTitle's order: Name through Width, the four specials, then Mark.
			for ( int j = 0; j < b.Special.Length; j++ )
				lvwItem.SubItems.Add( ( ( Enum_Bool ) b.Special[j] ).ToString() );

			lvwItem.SubItems.AddRange( new string[] { b.Mark, "" } );
			lvw.Items.Add( lvwItem );

			ControlManager.ChangeProBar( proBar, i, StaticMode.BuildingList.Count );
		}

		/// <summary>
		/// Shows the lp values in hex, one column per slot in offset order; lp must have been
		/// filled by Read.
		/// </summary>
		public void ShowOthers( ListView lvw )
		{
			ControlManager.ShowOthers( lvw, "名称", StaticMode.BuildingList.Select( b => b.Name ).ToList(),
				StaticMode.BuildingList.Select( r => r.lp ).ToList() );
		}

		public void TransferBeforeEdit()
		{
			// Only the first selected row is cloned into Building_Mod. Building_B starts fresh to
			// record which fields change; its Special is zeroed so single elements can be marked.
			int index = BasicSetting.UserowLeft[ 0 ];
			StaticMode.Building_Mod = ( Building ) StaticMode.BuildingList[ index ].Clone();
			StaticMode.Building_B = new Building();
			StaticMode.Building_B.Special = new int[4];
		}

		public void ChangeValue( PropertyValueChangedEventArgs e )
		{
			string label = e.ChangedItem.Label;
			// Drops everything up to and including the first space, so "05 生产" becomes "生产".
			label = label.Remove( 0, label.IndexOf( " " ) + 1 );

			// Each case leaves a non-null or non-zero mark in Building_B, which TransferAfterEdit
			// reads as "edited"; other labels leave no mark.
			switch ( label )
			{
				case "名称":
					StaticMode.Building_B.Name = "";
					break;
				case "读音":
					StaticMode.Building_B.Pronounciation = "";
					break;
				case "说明":
					StaticMode.Building_B.Mark = "";
					break;

				case "最大耐久":
					StaticMode.Building_B.MaxDurability = 1;
					break;
				case "生产":
					StaticMode.Building_B.Incom = 1;
					break;
				case "长度":
					StaticMode.Building_B.Length = 1;
					break;
				case "宽度":
					StaticMode.Building_B.Width = 1;
					break;
				case "拆除":
					StaticMode.Building_B.Special[0] = 1;
					break;
				case "lp95":
					StaticMode.Building_B.Special[1] = 1;
					break;
				case "lp96":
					StaticMode.Building_B.Special[2] = 1;
					break;
				case "lp97":
					StaticMode.Building_B.Special[3] = 1;
					break;
			}
		}

		public void TransferAfterEdit()
		{
			// Applies one edit to every selected index; unmarked fields keep each row's own value.
			Building mod = StaticMode.Building_Mod;
			Building b = StaticMode.Building_B;

			for ( int i = 0; i < BasicSetting.UserowLeft.Length; i++ )
			{
				Building s = StaticMode.BuildingList[ BasicSetting.UserowLeft[ i ] ];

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

				if ( b.MaxDurability != 0 ) s.MaxDurability = mod.MaxDurability;
				if ( b.Incom != 0 ) s.Incom = mod.Incom;
				if ( b.Length != 0 ) s.Length = mod.Length;
				if ( b.Width != 0 ) s.Width = mod.Width;
				// Element by element, so one flag changes without touching the other three.
				for ( int j = 0; j < b.Special.Length; j++ )
					if ( b.Special[j] != 0 ) s.Special[j] = mod.Special[j];
			}
		}

		/// <summary>
		/// Columns are found by the keys ShowTitle gave them. The i-th selected item is paired with
		/// UserowLeft[i], so both must list rows in the same order.
		/// </summary>
		public void Refresh( ListView lvw, Building b )
		{
			Dictionary<string, int> n2i = new Dictionary<string, int>();
			n2i.Add( "Name", lvw.Columns[ "Name" ].Index );
			n2i.Add( "MaxDurability", lvw.Columns[ "MaxDurability" ].Index );
			n2i.Add( "Incom", lvw.Columns[ "Incom" ].Index );
			n2i.Add( "Length", lvw.Columns[ "Length" ].Index );
			n2i.Add( "Width", lvw.Columns[ "Width" ].Index );
			n2i.Add( "Mark", lvw.Columns[ "Mark" ].Index );

			for ( int i = 0; i < lvw.SelectedItems.Count; i++ )
			{
				ListViewItem lvwItem = lvw.SelectedItems[ i ];
				Building s = StaticMode.BuildingList[ BasicSetting.UserowLeft[ i ] ];

				lvwItem.SubItems[ n2i[ "Name" ] ].Text = s.Name;
				lvwItem.SubItems[ n2i[ "MaxDurability" ] ].Text = s.MaxDurability.ToString();
				lvwItem.SubItems[ n2i[ "Incom" ] ].Text = s.Incom.ToString();
				lvwItem.SubItems[ n2i[ "Length" ] ].Text = s.Length.ToString();
				lvwItem.SubItems[ n2i[ "Width" ] ].Text = s.Width.ToString();
				for ( int j = 0; j < s.Special.Length; j++ )
					lvwItem.SubItems[ lvw.Columns[ "Special" + j ].Index ].Text = ( ( Enum_Bool ) s.Special[j] ).ToString();
				lvwItem.SubItems[ n2i[ "Mark" ] ].Text = s.Mark;
			}
		}

		public void Write( MemoryReadAndWrite memory )
		{
			// Writes all 59 records back, edited or not, at the offsets Read used.
			for ( int i = 0; i < Amount.BUILDING; i++ )
			{
				Building b = StaticMode.BuildingList[ i ];

				// Array lengths decide how many bytes are written; the setters keep them 10, 26
				// and 42, so each text stays inside its field.
				MemoryManager.WriteBytes( memory, Address.Building + i * 152 + 4, b.NameBytes );
				MemoryManager.WriteBytes( memory, Address.Building + i * 152 + 14, b.PronounciationBytes );
				MemoryManager.WriteBytes( memory, Address.Building + i * 152 + 40, b.MarkBytes );

				MemoryManager.WriteInt( memory, Address.Building + i * 152 + 84, b.MaxDurability );
				MemoryManager.WriteInt( memory, Address.Building + i * 152 + 88, b.Incom );
				MemoryManager.WriteInt( memory, Address.Building + i * 152 + 92, b.Length );
				MemoryManager.WriteInt( memory, Address.Building + i * 152 + 96, b.Width );

				for ( int j = 0; j < b.Special.Length; j++ )
				{
					int tmpByte = b.Special[j];
					memory.Write( Address.Building + i * 152 + 148 + j, ref tmpByte, 1 );
				}
			}
		}
	}
}
