/*
 * Declares an internal ControlTextService class with only an empty constructor.
 */
using Nobu13.Mode;

namespace Nobu13.DAL {
    /// <summary>
    /// 控件
    /// </summary>
    class ControlTextService {
        public ControlTextService() {
        }
    }
}
