/*
 * Serializable area record holding an id, plus its name as text and bytes.
 */
using System;

namespace Nobu13.Mode
{
    [Serializable]
    class Area
    {
        private int id;
        private string nameString;
        private byte[] nameBytes;

    }
}
