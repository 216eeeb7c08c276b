/*
 * Serializable nation skill record: an id, plus a name and a mark, each kept as both text and raw
 * bytes.
 */
using System;


namespace Nobu13.Mode {
    [Serializable]
    class NationSkill {
        private int id;
        private string nameString;
        private byte[] nameBytes;
        private string markString;
        private byte[] markBytes;
    }
}
