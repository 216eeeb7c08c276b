/*
 * Auto-sizes ListView columns (a width of -2 fits each column to its header and contents) while
 * stepping a progress bar, which resets on the last column.
 */
using System;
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
