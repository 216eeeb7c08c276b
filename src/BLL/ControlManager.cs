/*
 * Auto-sizes ListView columns (a width of -2 fits each column to its header and contents) while
 * stepping a progress bar, which resets on the last column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Nobu13.BLL
{
	internal class ControlManager
	{
		public static void ChangeProBar(ToolStripProgressBar proBar, int index, int count)
		{
			// Example with Maximum 100 and count 5: index 2 gives 40, and index 4 resets the bar
			// to 0.
			proBar.Value = index >= (count - 1) ? 0 : (proBar.Maximum * index / count);
		}
		/// <summary>
		/// Lists each record's index, its name under caption, and its unknown slots (lp) in hex,
		/// one column per lp key in the order the manager's Read added them.
		/// </summary>
		public static void ShowOthers(ListView lvw, string caption, IList<string> names, IList<Dictionary<string, int>> lps)
		{
			lvw.Clear();
			lvw.Columns.Add("序号");
			lvw.Columns.Add(caption);
			foreach (string key in lps[0].Keys)
				lvw.Columns.Add(key);
			lvw.BeginUpdate();
			for (int i = 0; i < names.Count; i++)
			{
				ListViewItem item = new ListViewItem(i.ToString());
				item.SubItems.Add(names[i]);
				foreach (int v in lps[i].Values)
					item.SubItems.Add(Convert.ToString(v, 16));
				item.SubItems.Add("");
				lvw.Items.Add(item);
			}
			lvw.EndUpdate();
		}
		public static void ChangeListViewWidth(ListView lvw, ToolStripProgressBar proBar)
		{
			for (int i = 0; i < lvw.Columns.Count; i++)
			{
				lvw.Columns[i].Width = -2;
				ChangeProBar(proBar, i, lvw.Columns.Count);
			}
		}
	}
}
