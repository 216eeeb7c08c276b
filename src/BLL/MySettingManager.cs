/*
 * Constructing it immediately loads the user settings through a Factory.
 */
using Nobu13.DAL;
namespace Nobu13.BLL
{
    class MySettingManager
    {
        public MySettingManager()
        {
            Factory f = new Factory();
            f.ReadMySetting();
        }
    }
}
