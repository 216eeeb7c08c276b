/*
 * Serializable nation culture record: an id, plus a name and a mark, each kept as text and raw
 * bytes.
 */
using System;


namespace Nobu13.Mode {
    [Serializable]
    class NationCulture {
        private int id;
        private string nameString;
        private byte[] nameBytes;
        private string markString;
        private byte[] markBytes;
    }
}
