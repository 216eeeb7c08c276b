/*
 * Constructing it fills the shared BasicSetting language and resource path values.
 */
using NHL_7.CSharp;
namespace Nobu13.BLL
{
    class BasicSettingManager
    {
        public BasicSettingManager()
        {
            BasicSetting.Language = BasicSetting.GetLanguage();
            BasicSetting.ResPath = BasicSetting.GetResPath("\\Koei\\Nobu13");//取得NHL目录
        }
    }
}
