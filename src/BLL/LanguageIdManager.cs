/*
 * Constructing a LanguageIdManager calls ReadLanguageId on a newly created Factory.
 */
using Nobu13.DAL;
using Nobu13.Mode;

namespace Nobu13.BLL {
    class LanguageIdManager {
        Factory factory;
        public LanguageIdManager() {
            new Factory().ReadLanguageId();
        }
    }
}
