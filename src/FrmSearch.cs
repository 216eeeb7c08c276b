/*
 * Search form that passes a list view and a language id unchanged to FrmListViewSearch.
 */
using System.Windows.Forms;
using NHL_7.CSharp.WinForm;
using Nobu13.Mode;
namespace Nobu13
{
    public partial class FrmSearch : FrmListViewSearch
    {
        public FrmSearch(ListView lv,int languageId)
            : base(lv,languageId)
        {
        }

    }
}
