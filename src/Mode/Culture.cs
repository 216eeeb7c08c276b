/*
 * Serializable holder of an id, plus name and mark strings with their byte forms.
 */
using System;

namespace Nobu13.Mode
{
    [Serializable]
    class Culture
    {
        int id;
        string nameString;
        byte[] nameBytes;
        string markString;
        byte[] markBytes;
    }
}
