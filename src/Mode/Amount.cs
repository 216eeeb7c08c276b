/*
 * Fixed record counts for each kind of game data, used as loop bounds when records are read,
 * linked and listed.
 */
namespace Nobu13.Mode
{
    class Amount
    {
        public const int PLAYER = 2600;//武将
        public const int NATION = 66;//家臣团
        public const int ARMYGROUP = 100;//军团
        public const int BEACHHEAD = 264;//据点
        public const int BEACHHEADNAME = 264;//据点名称
        public const int BUILDING = 59;//设施
        public const int SKILL = 72;//战法
        public const int TECHNIQUE = 85;//技巧
        public const int ARMSOFSERVICES = 31;//任官
    }
}
